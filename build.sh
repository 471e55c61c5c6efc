#!/usr/bin/env bash
# Instala o que falta (Debian), compila Radar.sln e roda todos os testes sob Mono e Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
pacotes="mono-complete mono-4.0-service xvfb xauth libgdiplus"
faltam=""
for p in $pacotes; do dpkg -s "$p" >/dev/null 2>&1 || faltam="$faltam $p"; done
if [ -n "$faltam" ]; then
	SUDO=""; [ "$(id -u)" -ne 0 ] && SUDO="sudo"
	$SUDO apt-get update
	DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y $faltam
fi
dotnet build Radar.sln -nologo -v q
runner=$(ls -d "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
saida=$(mktemp)
set +e
xvfb-run -a mono "$runner" bin/Radar.Tests.dll -parallel none -noshadow 2>&1 | tee "$saida"
rc=${PIPESTATUS[0]}
set -e
total=$( (grep -Eo 'Total: [0-9]+' "$saida" || true) | awk '{s+=$2} END{print s+0}')
falhas=$( (grep -Eo 'Failed: [0-9]+' "$saida" || true) | awk '{s+=$2} END{print s+0}')
echo "$((total - falhas)) passed, $falhas failed"
[ "$rc" -eq 0 ] && [ "$falhas" -eq 0 ]
