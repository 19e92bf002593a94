#!/bin/bash
# Starts PostgreSQL, the SQL Server stand-in and the report server stand-in if they are not running, then
# ZenraVo.exe under Mono in Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
[ -f bin/ZenraVo.exe ] || dotnet build ZenraVo.slnx -nologo -v:q -clp:ErrorsOnly
bash stubs/SqlServer/start.sh
bash stubs/ReportServer/start.sh
cd bin
export MONO_IOMAP=all
exec xvfb-run -a -s "-screen 0 1280x1024x24" mono ZenraVo.exe "$@"
