#!/usr/bin/env bash
# Test FTP server and test run.
#   tests/run.sh        builds, starts the test server, runs all tests, stops the server
#   tests/run.sh serve  starts the test server only, until Ctrl+C (to try the program)
# The server is Debian's vsftpd on 127.0.0.1:$FTP_PORT (default 2121), anonymous login,
# serving a small tree made in $FTP_ROOT/tree (default /tmp/ftpsmartsearch/tree).
set -eu
cd "$(dirname "$0")/.."
export FTP_PORT=${FTP_PORT:-2121} FTP_ROOT=${FTP_ROOT:-/tmp/ftpsmartsearch}
[ "${1:-}" = serve ] || dotnet build tests/FTPSmartSearch.Tests -c Release

# the tree: directories three levels deep, files that match *.mp3|*.txt and files that don't
rm -rf "$FTP_ROOT"
mkdir -p "$FTP_ROOT/tree/docs" "$FTP_ROOT/tree/music/rock/live"
cd "$FTP_ROOT/tree"
echo "FTP Smart Search test tree" > readme.txt
echo png > logo.png
echo manual > docs/manual.txt
echo report > docs/report.doc
head -c 5000 /dev/urandom > music/song.mp3
echo jpg > music/cover.jpg
echo track > music/rock/track.MP3
echo info > music/rock/info.nfo
echo concert > music/rock/live/concert.mp3
echo avi > music/rock/live/video.avi
# a chain eleven levels deep, hidden from the listing of the root: N.txt at level N
mkdir -p .deep/2/3/4/5/6/7/8/9/10/11
d=.deep; for n in 1 2 3 4 5 6 7 8 9 10 11; do [ $n = 1 ] || d=$d/$n; echo $n > $d/$n.txt; done
chmod -R a+rX "$FTP_ROOT"
cd - > /dev/null

cat > "$FTP_ROOT/vsftpd.conf" <<CONF
listen=YES
listen_address=127.0.0.1
listen_port=$FTP_PORT
background=NO
run_as_launching_user=YES
anonymous_enable=YES
no_anon_password=YES
anon_root=$FTP_ROOT/tree
seccomp_sandbox=NO
CONF
/usr/sbin/vsftpd "$FTP_ROOT/vsftpd.conf" &
server=$!
trap 'kill $server' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/$FTP_PORT) 2>/dev/null; do kill -0 $server; sleep 0.2; done

if [ "${1:-}" = serve ]; then
    echo "Test FTP server on 127.0.0.1:$FTP_PORT, user anonymous; Ctrl+C stops it"
    wait $server
else
    xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" \
        tests/FTPSmartSearch.Tests/bin/Release/net48/FTPSmartSearch.Tests.dll -parallel none -noappdomain
fi
