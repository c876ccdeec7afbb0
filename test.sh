#!/bin/bash
# Builds everything, starts the programs on a fresh database (start.sh), runs the tests, stops them (stop.sh)
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
cd "$ROOT"
set -a; . ./ports.env; set +a
dotnet build LORRAVO.sln -nologo -v q
./stop.sh
rm -rf run/LORRAVO.db run/fotos run/toasts.log tests/results
trap ./stop.sh EXIT
./start.sh
mkdir -p tests/results
status=0
mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
  tests/LORRAVO.Tests/bin/LORRAVO.Tests.dll -noshadow -parallel none -xml tests/results/results.xml || status=$?
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('tests/results/results.xml').getroot().find('assembly')
print('%s passed, %s failed, %s skipped' % (a.get('passed'), a.get('failed'), a.get('skipped')))
PY
exit $status
