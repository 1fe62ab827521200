#!/usr/bin/env bash
# Stand-in do site de atualização do fabricante, só para testes e demonstração nesta máquina
# (precisa de root). Serve em https://updates.example/racecontrol-corridas-de-rua/updates/ os
# arquivos de uma pasta (padrão: updates/ ao lado deste script):
#   version.txt      versão publicada (só o número; a verificação compara com 3.4.3)
#   racecontrol.exe  arquivo de marcação no lugar do programa novo (não é um executável)
#   mensagem.txt     texto da mensagem inicial online
# Passos: cria (uma vez) um certificado local para updates.example em certificado/, faz o Mono
# confiar nele (cert-sync, repositório da máquina), aponta updates.example para 127.0.0.1 em
# /etc/hosts (a linha fica; parar.sh não a tira) e inicia servidor.py em 127.0.0.1:443.
# Pode ser rodado de novo: para o servidor anterior e inicia outro com a pasta indicada.
# Uso: stubs/site-atualizacao/iniciar.sh [pasta]        Parar: stubs/site-atualizacao/parar.sh
set -euo pipefail
dir="$(cd "$(dirname "$0")" && pwd)"
pasta="$(cd "${1:-$dir/updates}" && pwd)"
crt="$dir/certificado/updates.example.crt"
key="$dir/certificado/updates.example.key"

bash "$dir/parar.sh"

if [ ! -s "$crt" ] || [ ! -s "$key" ]; then
  mkdir -p "$dir/certificado"
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=updates.example" \
    -addext "subjectAltName=DNS:updates.example" \
    -addext "basicConstraints=critical,CA:TRUE" \
    -keyout "$key" -out "$crt" 2>/dev/null
fi
cert-sync --quiet "$crt" >/dev/null

if ! grep -Eq '^127\.0\.0\.1[[:space:]]+updates\.example([[:space:]]|$)' /etc/hosts; then
  echo "127.0.0.1 updates.example" >> /etc/hosts
fi

nohup python3 "$dir/servidor.py" "$pasta" "$crt" "$key" >"$dir/servidor.log" 2>&1 &
echo $! > "$dir/servidor.pid"

for _ in $(seq 1 100); do
  if curl -s -o /dev/null --cacert "$crt" https://updates.example/racecontrol-corridas-de-rua/updates/version.txt; then
    echo "site de atualização em https://updates.example/racecontrol-corridas-de-rua/updates/ (pasta $pasta)"
    exit 0
  fi
  sleep 0.1
done
echo "o servidor não respondeu; veja $dir/servidor.log" >&2
cat "$dir/servidor.log" >&2
bash "$dir/parar.sh"
exit 1
