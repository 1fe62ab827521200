#!/usr/bin/env bash
# Compila o programa e os testes e roda os testes sob Mono e Xvfb (no máximo 20 min, para
# que um diálogo sem resposta falhe em vez de prender a execução).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build tests/racecontrol.Tests -c Release
cd tests/racecontrol.Tests/bin/Release/net48
LANG=pt_BR.UTF-8 MONO_IOMAP=all xvfb-run -a timeout 1200 mono \
  "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
  racecontrol.Tests.dll -noshadow "$@"
