#!/bin/bash
# Builds every part and the tests, starts the database and report server stand-ins, runs the tests under Mono in Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build ZenraVo.slnx -nologo -v:q -clp:ErrorsOnly
[ -f stubs/SqlServer/start.sh ] && bash stubs/SqlServer/start.sh
bash stubs/ReportServer/start.sh
# The printer: CUPS's queue "PDF" (printer-driver-cups-pdf), which writes each job's pages to ~/PDF;
# cupsd started if it is not running, the queue made once.
if command -v cupsd >/dev/null; then
  [ "$(LC_ALL=C lpstat -r 2>/dev/null)" = "scheduler is running" ] || cupsd
  lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF; } 2>/dev/null \
    || echo "no PDF printer (printer-driver-cups-pdf is missing)"
fi
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
rm -f tests/bin/results.xml
set +e
timeout 1500 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/ZenraVo.Tests.dll -noshadow -json \
  -xml tests/bin/results.xml | tee tests/bin/results.log
rc=${PIPESTATUS[0]}
set -e
# Mono may stop in the finalizers of the test domain after the last test, before the XML is written: the
# progress messages (-json) then tell the result, if as many tests finished as the runner finds in the assembly.
RC=$rc RUNNER=$runner python3 - <<'PY'
import json, os, re, subprocess, sys
import xml.etree.ElementTree as ET
if os.path.exists('tests/bin/results.xml'):
    a = ET.parse('tests/bin/results.xml').getroot().find('assembly')
    p, f, s = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0)), int(a.get('skipped'))
    ok = int(os.environ['RC']) == 0
else:
    m = []
    for l in open('tests/bin/results.log', errors='replace'):
        try: m.append(json.loads(l)['message'] if l.startswith('{"message"') else None)
        except ValueError: pass
    p, f, s = m.count('testPassed'), m.count('testFailed'), m.count('testSkipped')
    d = subprocess.run(['mono', os.environ['RUNNER'], 'tests/bin/ZenraVo.Tests.dll', '-noshadow', '-diagnostics', '-nomethod', '*'],
                       capture_output=True, text=True).stdout
    n = int(re.search(r'of (\d+) test case', d)[1])
    ok = p + f + s == n > 0 and f == 0
    print(f'no results.xml, the runner stopped; result from its progress messages: {p + f + s} of {n} test cases ran')
print(f"{p} passed, {f} failed, {s} skipped")
sys.exit(0 if ok else 1)
PY
