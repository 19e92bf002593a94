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
# When it stops in the middle of the run (a native crash of libgdiplus in a finalizer) and no test failed, the
# test classes that did not finish run once more in a new runner, and the two runs together tell the result.
RC=$rc RUNNER=$runner python3 - <<'PY'
import json, os, re, subprocess, sys
import xml.etree.ElementTree as ET
runner = ['mono', os.environ['RUNNER'], 'tests/bin/ZenraVo.Tests.dll', '-noshadow']
def progress(log):
    m = []
    for l in open(log, errors='replace'):
        try: m.append(json.loads(l) if l.startswith('{"message"') else {})
        except ValueError: pass
    c = [x.get('message') for x in m]
    return c.count('testPassed'), c.count('testFailed'), c.count('testSkipped'), [x for x in m if x.get('message') == 'testCollectionFinished']
if os.path.exists('tests/bin/results.xml'):
    a = ET.parse('tests/bin/results.xml').getroot().find('assembly')
    p, f, s = int(a.get('passed')), int(a.get('failed')) + int(a.get('errors', 0)), int(a.get('skipped'))
    ok = int(os.environ['RC']) == 0
else:
    p, f, s, done = progress('tests/bin/results.log')
    d = subprocess.run(runner + ['-diagnostics', '-nomethod', '*'], capture_output=True, text=True).stdout
    n = int(re.search(r'of (\d+) test case', d)[1])
    if p + f + s < n and f == 0:
        print(f'no results.xml, the runner stopped after {p + f + s} of {n} test cases; the test classes that did not finish run again')
        with open('tests/bin/results2.log', 'w') as log:
            r = subprocess.Popen(['timeout', '1500', 'xvfb-run', '-a', '-s', '-screen 0 1280x1024x24'] + runner + ['-json'] +
                                 [a for x in done for a in ('-noclass', x['collectionName'].replace('Test collection for ', ''))],
                                 stdout=subprocess.PIPE, text=True, errors='replace')
            for l in r.stdout: print(l, end=''); log.write(l)
            r.wait()
        p, f, s, _ = progress('tests/bin/results2.log')
        p += sum(x['testsRun'] - x['testsFailed'] - x['testsSkipped'] for x in done)
        s += sum(x['testsSkipped'] for x in done)
    ok = p + f + s == n > 0 and f == 0
    print(f'no results.xml, the runner stopped; result from its progress messages: {p + f + s} of {n} test cases ran')
print(f"{p} passed, {f} failed, {s} skipped")
sys.exit(0 if ok else 1)
PY
