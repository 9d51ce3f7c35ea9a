#!/bin/bash
# 启动站点：nginx 在前，fastcgi-mono-server4 在后，都只监听 127.0.0.1。用法：./serve.sh [PORT]
set -e
cd "$(dirname "$0")"
port=${1:-8080}
fcgi=$((port + 1))
root=$PWD/src/DotNetTextBox
dir=$(mktemp -d)
cat > "$dir/nginx.conf" <<CONF
daemon off;
user $(id -un);
pid $dir/nginx.pid;
error_log $dir/error.log;
events {}
http {
	access_log off;
	charset utf-8;
	client_body_temp_path $dir/body;
	fastcgi_temp_path $dir/fastcgi;
	client_max_body_size 10m;
	server {
		listen 127.0.0.1:$port;
		root $root;
		location / {
			include /etc/nginx/fastcgi_params;
			fastcgi_param PATH_INFO "";
			fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
			fastcgi_pass 127.0.0.1:$fcgi;
		}
	}
}
CONF
fastcgi-mono-server4 /applications=/:"$root" /socket=tcp:127.0.0.1:$fcgi &
mono=$!
nginx -p "$dir" -e "$dir/error.log" -c "$dir/nginx.conf" &
web=$!
trap 'kill $mono $web 2>/dev/null; wait; rm -rf "$dir"; exit' INT TERM
echo "http://127.0.0.1:$port/"
wait
