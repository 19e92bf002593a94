#!/bin/bash
# Stand-in for the report server (SQL Server Reporting Services): starts server.py on
# http://127.0.0.1:$ZENRAVO_RSPORT/ReportServer (8080), which lists the report files of Reports/, unless
# it already answers. Its log and pid go beside the database stand-in's (ZENRAVO_PGDIR, /tmp/zenravo-pg).
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
RSPORT=${ZENRAVO_RSPORT:-8080}
RUNDIR=${ZENRAVO_PGDIR:-/tmp/zenravo-pg}
port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }

if ! port_open "$RSPORT"; then
  mkdir -p "$RUNDIR"
  nohup python3 "$HERE/server.py" --port "$RSPORT" --folder "$HERE/Reports" >"$RUNDIR/reportserver.log" 2>&1 &
  echo $! >"$RUNDIR/reportserver.pid"
  for i in $(seq 1 20); do port_open "$RSPORT" && break; sleep 0.25; done
  port_open "$RSPORT" || { echo "report server stand-in did not start, see $RUNDIR/reportserver.log"; exit 1; }
fi
echo "report server stand-in on http://127.0.0.1:$RSPORT/ReportServer (stop: kill \$(cat $RUNDIR/reportserver.pid))"
