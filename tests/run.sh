#!/usr/bin/env bash
# Builds the program, its stand-ins and the tests, then runs the tests under Mono and Xvfb.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/CPPUTIL.Tests.csproj -nologo -v q
export MONO_IOMAP=all
# the port libraries and the spooler are built into bin/ beside CPPUTIL.exe
export LD_LIBRARY_PATH="$PWD/bin${LD_LIBRARY_PATH:+:$LD_LIBRARY_PATH}"
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
# the tests write the registry (~/.mono) and app data: they get a home of their own
export HOME=$(mktemp -d)
run() { timeout 1500 mono "$runner" tests/bin/CPPUTIL.Tests.dll -parallel none -noshadow -xml tests/bin/results.xml; }
set +e
if [ -n "${DISPLAY:-}" ]; then run; else xvfb-run -a -s "-screen 0 1024x768x24" bash -c "$(declare -f run); runner=$runner; run"; fi
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse("tests/bin/results.xml").getroot().find("assembly")
print(f"{a.get('passed')} passed, {int(a.get('failed')) + int(a.get('errors', 0))} failed, {a.get('skipped')} skipped")
PY
exit $rc
