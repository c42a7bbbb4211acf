#!/usr/bin/env bash
# Builds every part and runs the tests under Mono. Needs what .ci/setup installs and starts.
set -euo pipefail
cd "$(dirname "$0")"

dotnet build DrateVio.sln -nologo -v quiet

# The EDI tests talk to DrateVioVirtual2.asmx and the WebRPT stand-in on 127.0.0.1:8080.
./start-web.sh

# FileHelper keeps its temporary files under %temp%, which Linux does not set.
export temp="${temp:-${TMPDIR:-/tmp}}"
runner="$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48)/xunit.console.exe"
results="$(mktemp -d)/results.xml"
status=0
# The eFrete adapter waits for a key on the console after an error (Console.Read); no input ends that wait.
mono "$runner" tests/DrateVio.Tests/bin/Debug/net48/DrateVio.Tests.dll -xml "$results" </dev/null || status=$?
python3 - "$results" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print('%s passed, %s failed, %s skipped' % (a.get('passed'), a.get('failed'), a.get('skipped')))
PY
exit $status
