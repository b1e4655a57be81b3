#!/usr/bin/env bash
# bash run.sh test   installs what is missing, builds everything and runs the tests under Xvfb
# bash run.sh start  builds, starts the node stand-in (stubs/NodeStub) and then the program
set -euo pipefail
cd "$(dirname "$0")"

packages="mono-devel libmono-system-windows-forms4.0-cil xvfb"
if ! dpkg -s $packages >/dev/null 2>&1; then
    sudo=$([ "$(id -u)" = 0 ] || echo sudo)
    $sudo apt-get update
    DEBIAN_FRONTEND=noninteractive $sudo apt-get install -y $packages
fi

case "${1:-}" in
test)
    dotnet build tests/WelnoNix.Tests -nologo
    nuget=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
    xvfb-run -a mono "$nuget/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
        tests/WelnoNix.Tests/bin/Debug/net48/WelnoNix.Tests.dll
    ;;
start)
    dotnet build src/WelnoNix -nologo
    dotnet build stubs/NodeStub -nologo
    user=rpcuser password=rpcpassword
    mono stubs/NodeStub/bin/Debug/net48/NodeStub.exe 8570 $user $password &
    trap "kill $!" EXIT
    echo "Node stand-in: http://127.0.0.1:8570/ - under RPC Config enter user '$user', password '$password'."
    if [ -n "${DISPLAY:-}" ]; then
        mono src/WelnoNix/bin/Debug/net48/WelnoNix.exe
    else
        xvfb-run -a mono src/WelnoNix/bin/Debug/net48/WelnoNix.exe
    fi
    ;;
*)
    echo "usage: bash run.sh test|start" >&2
    exit 2
    ;;
esac
