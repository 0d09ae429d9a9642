set -e
gcc -shared -fPIC -o stubs/AsiMdnsDisco64.dll.so stubs/AsiMdnsDisco64.c
diff <(LD_LIBRARY_PATH=stubs dotnet run example/Scan.cs _iyo._tcp _http._tcp _none._tcp) - <<EOF2
127.0.0.2 stage-left: Iyo Mic 16, serial 10234, 16 inputs
127.0.0.3 booth: Iyo Line 8, serial 20877, 8 inputs
127.0.0.4 web: no Iyo info
EOF2
echo "1 passed, 0 failed"
