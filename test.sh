#!/usr/bin/env bash
# Builds the solution and runs the xunit tests under Mono, on an Xvfb display when none is set.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build EasyTaskControl.sln -nologo -v q -clp:ErrorsOnly
bash start-services.sh
export MONO_IOMAP=all
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1280x1024x24 >/dev/null 2>&1 & XPID=$!
  trap 'kill $XPID 2>/dev/null || true' EXIT
  export DISPLAY=:97
  sleep 1
fi
bash stubs/smtp/start-smtp.sh
bash stubs/printer/setup-printer.sh
RUNNER=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
mono "$RUNNER" tests/bin/Debug/EasyTaskControl.Tests.dll -noshadow -parallel none -xml /tmp/etc-tests.xml
rc=$?
set -e
python3 - <<'PY'
import xml.etree.ElementTree as ET
a = ET.parse('/tmp/etc-tests.xml').getroot().find('assembly')
total, failed, errors, skipped = (int(a.get(k, 0)) for k in ('total', 'failed', 'errors', 'skipped'))
print(f"{total - failed - skipped} passed, {failed + errors} failed, {skipped} skipped")
PY
exit $rc
