#!/usr/bin/env python3
# Stands in for SQL Server Reporting Services' web service (ReportService.asmx, the ReportingService
# SOAP interface): answers ListChildren from a folder of report files. Each subfolder is a catalogue
# folder, each *.rdl file a report (named without its extension), any other file a resource; an item's
# path is its path below the folder, e.g. Reports/Personal/Personalübersicht/Personaldetails.rdl is the
# report /Personal/Personalübersicht/Personaldetails.
# Usage: server.py --port 8080 --folder Reports
import argparse, os, sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
RS = "http://schemas.microsoft.com/sqlserver/2003/12/reporting/reportingservices"


def catalog_items(folder, item, recursive):
    """(name, path, type) of the items below the catalogue path item."""
    base = os.path.join(folder, *[p for p in item.split("/") if p])
    if not os.path.isdir(base):
        raise LookupError("The item '%s' cannot be found." % item)
    items = []
    for entry in sorted(os.listdir(base)):
        full = os.path.join(base, entry)
        parent = item.rstrip("/")
        if os.path.isdir(full):
            items.append((entry, parent + "/" + entry, "Folder"))
            if recursive:
                items.extend(catalog_items(folder, parent + "/" + entry, True))
        elif entry.lower().endswith(".rdl"):
            name = entry[:-4]
            items.append((name, parent + "/" + name, "Report"))
        else:
            items.append((entry, parent + "/" + entry, "Resource"))
    return items


def envelope(body):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s"><soap:Body>%s'
            '</soap:Body></soap:Envelope>' % (SOAP, body)).encode("utf-8")


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        request = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            call = ET.fromstring(request).find("{%s}Body" % SOAP)[0]
            if call.tag != "{%s}ListChildren" % RS:
                raise LookupError("The operation '%s' is not supported here." % call.tag)
            item = call.findtext("{%s}Item" % RS) or "/"
            recursive = (call.findtext("{%s}Recursive" % RS) or "false").strip().lower() == "true"
            rows = "".join("<CatalogItem><Name>%s</Name><Path>%s</Path><Type>%s</Type></CatalogItem>"
                           % (escape(n), escape(p), t) for n, p, t in catalog_items(self.server.folder, item, recursive))
            self.answer(200, envelope('<ListChildrenResponse xmlns="%s"><CatalogItems>%s</CatalogItems>'
                                      '</ListChildrenResponse>' % (RS, rows)))
        except Exception as e:
            self.answer(500, envelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring>"
                                      "</soap:Fault>" % escape(str(e))))

    def answer(self, status, data):
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    args = argparse.ArgumentParser()
    args.add_argument("--port", type=int, default=8080)
    args.add_argument("--folder", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "Reports"))
    a = args.parse_args()
    server = ThreadingHTTPServer(("127.0.0.1", a.port), Handler)
    server.folder = a.folder
    print("report server stand-in on http://127.0.0.1:%d/ReportServer, reports from %s" % (a.port, a.folder), flush=True)
    server.serve_forever()
