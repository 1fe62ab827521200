#!/usr/bin/env bash
# Para o stand-in do site de atualização iniciado por iniciar.sh (o processo de servidor.pid).
# A linha de updates.example em /etc/hosts e o certificado confiado ao Mono ficam: com o servidor
# parado o nome aponta para esta máquina, onde nada atende na porta 443.
set -euo pipefail
dir="$(cd "$(dirname "$0")" && pwd)"
if [ -s "$dir/servidor.pid" ]; then
  pid="$(cat "$dir/servidor.pid")"
  if kill "$pid" 2>/dev/null; then
    while kill -0 "$pid" 2>/dev/null; do sleep 0.05; done
  fi
  rm -f "$dir/servidor.pid"
fi
