#!/usr/bin/env bash
# Builds every project and runs all tests under Mono and Xvfb, installing what is missing from Debian.
set -euo pipefail
cd "$(dirname "$0")"
./needs.sh
dotnet build tests/VELVATEC.Tests/VELVATEC.Tests.csproj -nologo -v q
out=tests/VELVATEC.Tests/bin/Debug/net48
# the runner sits beside the tests, so Application.StartupPath is the folder that holds the program's files
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/* "$out/"
export MONO_IOMAP=all
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$out/xunit.console.exe" "$out/VELVATEC.Tests.dll" -parallel none -noshadow -xml "$out/results.xml" "$@"
