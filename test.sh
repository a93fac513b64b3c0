#!/usr/bin/env bash
# Installs what is missing (Debian's packages, as root), builds the solution and runs the tests under Mono in
# Xvfb: once with tests/App.config, then each configuration's own tests with that configuration.
set -euo pipefail
cd "$(dirname "$0")"
if ! dpkg -s mono-complete libgdiplus xvfb xauth > /dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete libgdiplus xvfb xauth
fi
dotnet build
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
xunit() {
    xvfb-run -a mono "$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" \
        tests/bin/Debug/net48/GenericInterfaceSimulationStub.Tests.dll "$@" -noshadow
}
xunit -notrait GdiTestMode=True -notrait GdiTestMode=yes
xunit tests/TestMode.config -trait GdiTestMode=True
xunit tests/NotBoolean.config -trait GdiTestMode=yes
