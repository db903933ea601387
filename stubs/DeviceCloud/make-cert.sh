#!/bin/sh
# Test certificate for the DeviceCloud stand-in (a stand-in for the remote-access server):
# a CA (ca.crt, the one to trust) and a server certificate (server.pfx, password "test") for
# localhost and each <guid>.localhost given after the folder (Mono refuses a *.localhost wildcard).
# Usage: make-cert.sh <folder> [guid...]
set -e
dir=$1; shift
mkdir -p "$dir"; cd "$dir"
san="DNS:localhost,IP:127.0.0.1"
for g in "$@"; do san="$san,DNS:$g.localhost"; done
openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=DeviceCloud Test CA" \
  -addext basicConstraints=critical,CA:true -addext keyUsage=critical,keyCertSign,cRLSign \
  -keyout ca.key -out ca.crt 2>/dev/null
openssl req -newkey rsa:2048 -nodes -subj "/CN=localhost" -keyout server.key -out server.csr 2>/dev/null
printf "subjectAltName=%s\nextendedKeyUsage=serverAuth\nbasicConstraints=CA:false\n" "$san" > server.ext
openssl x509 -req -in server.csr -CA ca.crt -CAkey ca.key -CAcreateserial -days 3650 \
  -extfile server.ext -out server.crt 2>/dev/null
openssl pkcs12 -export -in server.crt -inkey server.key -passout pass:test -out server.pfx \
  -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1
