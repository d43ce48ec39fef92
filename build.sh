#!/usr/bin/env bash
# Builds everything (the C# projects and the C stand-in of stubs/) and runs the tests under Xvfb.
set -eu
cd "$(dirname "$0")"
dotnet build SpeedSearchCs.slnx -nologo -v q
# The runner goes beside the program, which keeps its files (config\, temp.tmp) beside its exe.
cp "$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')"/xunit.runner.console/2.9.3/tools/net472/xunit.* bin/
# The tests keep their registry (trial, registration) in a home of their own.
export HOME=$(mktemp -d) MONO_IOMAP=all MONO_REGISTRY_PATH=$PWD/bin/registry PATH=$PWD/stubs/bin:$PATH
. stubs/imprimante.sh
status=0
xvfb-run -a mono bin/xunit.console.exe bin/SpeedSearchCs.Tests.dll -noshadow -xml "$HOME/tests.xml" || status=$?
python3 - "$HOME/tests.xml" <<'PY'
import sys, xml.etree.ElementTree as ET
a = ET.parse(sys.argv[1]).getroot().find('assembly')
print(f"tests: {a.get('passed')} passed, {a.get('failed')} failed, {a.get('skipped')} skipped")
PY
exit $status
