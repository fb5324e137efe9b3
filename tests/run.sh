#!/usr/bin/env bash
# Builds the solution and runs every test assembly under Mono (with Xvfb), then prints "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
dotnet build Communications.sln -nologo -v q || exit 1
export MONO_IOMAP=all
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
out=$(mktemp -d)
status=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
  name=$(basename "$dll" .dll)
  # a run that hangs after its results are written is ended; one without results counts as failed
  HOME="$out/home-$name" MONO_REGISTRY_PATH="$out/registry-$name" \
    timeout -k 10 900 xvfb-run -a mono "$runner" "$dll" -noshadow -xml "$out/$name.xml"
  [ -s "$out/$name.xml" ] || { echo "$name: no results"; status=1; }
done
python3 - "$out" "$status" <<'PY'
import glob, sys, xml.etree.ElementTree as ET
passed = failed = 0
for f in glob.glob(sys.argv[1] + '/*.xml'):
    for a in ET.parse(f).getroot().iter('assembly'):
        passed += int(a.get('passed', 0)); failed += int(a.get('failed', 0)) + int(a.get('errors', 0))
print(f'{passed} passed, {failed} failed')
sys.exit(1 if failed or sys.argv[2] != '0' or passed == 0 else 0)
PY
