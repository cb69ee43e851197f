#!/bin/sh
# Stand-in for the Bible folder that SharpSword installs: writes each book of bible.txt (beside
# this script, one verse a line: id and text) into the folder given as <short name>.xml.gz, the
# gzip of <div><verse id="John.3.16">text</verse>...</div>.
set -e
mkdir -p "$1"
awk -v dir="$1" '{
	split($1, id, ".")
	verses[id[1]] = verses[id[1]] "<verse id=\"" $1 "\">" substr($0, length($1) + 2) "</verse>"
}
END {
	for (book in verses) {
		gz = "gzip > \"" dir "/" book ".xml.gz\""
		print "<div>" verses[book] "</div>" | gz
		close(gz)
	}
}' "$(dirname "$0")/bible.txt"
