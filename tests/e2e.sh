#!/bin/bash
# Starts FilesApp as start.sh does and uses WebForm1.aspx as a browser does.
cd "$(dirname "$0")/.." && app=src/FilesApp url=http://127.0.0.1:8080/WebForm1.aspx t=$(mktemp -d)
rm -rf $app/upload $app/createzip
echo +0 > $t/time # mono's clock, set below
LD_PRELOAD=$(echo /usr/lib/*/faketime/libfaketime.so.1) FAKETIME_ONLY_CMDS=mono FAKETIME_NO_CACHE=1 \
  FAKETIME_DONT_FAKE_MONOTONIC=1 FAKETIME_TIMESTAMP_FILE=$t/time ./start.sh > $t/log 2>&1 & pid=$!
trap 'kill $pid; nginx -c "$PWD/nginx.conf" -s stop 2>/dev/null' EXIT
for i in $(seq 60); do curl -sf $url > $t/page && break; sleep 2; done
pass=0 fail=0
check() { if eval "$2"; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
field() { grep -o "id=\"$1\" value=\"[^\"]*" $t/page | cut -d'"' -f4; }
post() { curl -s $url --form-string __VIEWSTATE="$(field __VIEWSTATE)" \
  --form-string __EVENTVALIDATION="$(field __EVENTVALIDATION)" -F Button1=Upload "$@" > $t/out; }
zips() { ls $app/upload | wc -l; }
for f in a.txt b.bin; do
  head -c 3000 /dev/urandom > $t/$f; post -F FileUpload1=@$t/$f
  check "$f zipped" 'grep -q "#080" $t/out && unzip -p $app/upload/*_$f.zip $f | cmp -s - $t/$f'
done
check "createzip empty" '[ -z "$(ls $app/createzip)" ]'
post -F "FileUpload1=;filename="
check "no file" 'grep -q "Label1\"></span>" $t/out && [ $(zips) = 2 ]'
head -c 6000000 /dev/zero > $t/big; post -F FileUpload1=@$t/big
check "too large" 'grep -q "Label1\"></span>" $t/out && [ $(zips) = 2 ]'
post -F "FileUpload1=@$t/a.txt;filename=$(printf %300s | tr ' ' x)"
check "failure" 'grep -q "#800" $t/out'
for h in 09 21; do echo "2026-12-11 $h:05:07" > $t/time; post -F FileUpload1=@$t/a.txt; done
check "same name at 9 and 21 o'clock" 'grep -q "#080" $t/out && [ $(zips) = 4 ]'
echo "$pass passed, $fail failed"
[ $fail = 0 ]
