#!/bin/bash
# Starts PostgreSQL, the SQL Server stand-in and the report server stand-in if they are not running, then
# ZenraVo.exe under Mono in Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
[ -f bin/ZenraVo.exe ] || dotnet build ZenraVo.slnx -nologo -v:q -clp:ErrorsOnly
bash stubs/SqlServer/start.sh
bash stubs/ReportServer/start.sh
# The printer: CUPS's queue "PDF" (printer-driver-cups-pdf), which writes each job's pages to ~/PDF;
# cupsd started if it is not running, the queue made once.
if command -v cupsd >/dev/null; then
  [ "$(LC_ALL=C lpstat -r 2>/dev/null)" = "scheduler is running" ] || cupsd
  lpstat -p PDF >/dev/null 2>&1 || { lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd && lpadmin -d PDF; } 2>/dev/null \
    || echo "no PDF printer (printer-driver-cups-pdf is missing)"
fi
cd bin
export MONO_IOMAP=all
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono ZenraVo.exe "$@"
