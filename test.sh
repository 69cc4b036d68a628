#!/usr/bin/env bash
# Builds the whole solution, then runs the tests under Mono with xunit's console runner.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build PdfReaderControl.slnx
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
mono "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
    tests/PdfReaderControlLibrary.Tests/bin/Debug/net48/PdfReaderControlLibrary.Tests.dll
