#!/usr/bin/env bash
# Substituto das credenciais de teste do NFS-e de Salvador: gera com openssl, na pasta dada,
# uma AC de teste (ac.crt), o certificado do servidor substituto para os dois endereços da
# prefeitura (servidor.pfx) e um certificado de cliente de empresa (cliente.pfx).
# PKCS#12 com -legacy: o Mono não lê o formato padrão do OpenSSL 3.
# Uso: certificados.sh <pasta> [senha dos pfx, padrão 1234]
set -euo pipefail
pasta=$1; senha=${2:-1234}
mkdir -p "$pasta"; cd "$pasta"
openssl req -x509 -newkey rsa:2048 -nodes -keyout ac.key -out ac.crt -days 30 -subj "/CN=AC Teste NFS-e" \
	-addext "basicConstraints=critical,CA:TRUE" -addext "keyUsage=critical,keyCertSign,cRLSign" 2>/dev/null
gera() { # nome, sujeito, extensões
	openssl req -newkey rsa:2048 -nodes -keyout "$1.key" -out "$1.csr" -subj "$2" 2>/dev/null
	printf '%b' "$3" > "$1.ext"
	openssl x509 -req -in "$1.csr" -CA ac.crt -CAkey ac.key -CAcreateserial -days 30 -out "$1.crt" -extfile "$1.ext" 2>/dev/null
	openssl pkcs12 -export -legacy -in "$1.crt" -inkey "$1.key" -out "$1.pfx" -passout "pass:$senha"
	rm -f "$1.key" "$1.csr" "$1.ext"
}
gera servidor "/CN=nfse.sefaz.salvador.ba.gov.br" \
	"subjectAltName=DNS:nfse.sefaz.salvador.ba.gov.br,DNS:nfsehml.sefaz.salvador.ba.gov.br\nextendedKeyUsage=serverAuth\n"
gera cliente "/O=EMPRESA TESTE/CN=EMPRESA TESTE:11222333000181" "extendedKeyUsage=clientAuth\n"
rm -f ac.key ac.srl
