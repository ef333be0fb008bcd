#!/bin/sh
# Starts the local IMAP server, builds the program and its tests, and runs the tests under Xvfb.
cd "$(dirname "$0")/.."
stubs/imap-server.sh || exit 1
dotnet build tests/Tests.csproj -c Release -nologo -v q || exit 1
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/nunit.consolerunner/3.16.3/tools/nunit3-console.exe" \
    tests/bin/Release/net48/Tests.dll --noresult > tests/bin/output.txt
status=$?
cat tests/bin/output.txt
sed -n 's/.*Test Count: [0-9]*, Passed: \([0-9]*\), Failed: \([0-9]*\),.*/\1 passed, \2 failed/p' tests/bin/output.txt
exit $status
