#!/bin/bash
# Builds every part and the tests, starts the database stand-in, runs the tests under Mono in Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build ZenraVo.slnx -nologo -v:q -clp:ErrorsOnly
[ -f stubs/SqlServer/start.sh ] && bash stubs/SqlServer/start.sh
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
timeout 1500 xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" tests/bin/ZenraVo.Tests.dll -noshadow -xml tests/bin/results.xml
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('tests/bin/results.xml').getroot().find('assembly')
print(f"{int(a.get('passed'))} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
