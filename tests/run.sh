#!/bin/bash
# Builds everything and runs all tests under Xvfb, with the environment the program runs in:
# MONO_IOMAP=all, the stand-in server's proxy, a private certificate store, the pty ioctl shim.
set -e
cd "$(dirname "$0")/.."
dotnet build Vallerix.slnx -nologo -v q -clp:ErrorsOnly
export MONO_IOMAP=all http_proxy=http://127.0.0.1:${VALLERIX_TEST_PORT:-18181}
export XDG_CONFIG_HOME=$(mktemp -d) LD_PRELOAD=$PWD/bin/libttyshim.so
runner=$(dotnet nuget locals global-packages -l | sed 's/^[^/]*//')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
cd tests/bin/Debug
xvfb-run -a mono "$runner" Vallerix.Tests.dll -parallel none -noshadow "$@"
