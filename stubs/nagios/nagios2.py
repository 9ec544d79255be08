#!/usr/bin/env python3
"""Stand-in for the web interface of a Nagios 2 server, for running the map client on this machine.

It serves the two pages the client reads, statusmap.cgi?host=all and status.cgi?host=all, under any
path prefix, rendered on each request from a hosts file (hosts.json beside this script) in the
markup of Nagios 2. Edit the file and the next refresh of the client shows the change.

    python3 nagios2.py [--port 8080] [--hosts hosts.json] [--login USER --password SECRET]

With a login, a request without those Basic credentials gets 401 and a WWW-Authenticate header.
"""
import argparse
import base64
import html
import json
import os
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

# Nagios 2 writes these characters of a status page as numeric character references.
ENCODED = "-%+:=,._/()"


def encode(text, chars=ENCODED):
    return "".join("&#%d;" % ord(c) if c in chars else c for c in str(text))


def statusmap_page(hosts):
    areas = []
    for host in hosts:
        counts = {status: 0 for status in ("OK", "WARNING", "CRITICAL")}
        for service in host.get("services", []):
            counts[service["status"]] = counts.get(service["status"], 0) + 1
        state = host.get("state", "Up")
        rows = [
            ("Name", "<b>%s</b>" % host["name"]),
            ("Alias", "<b>%s</b>" % host.get("alias", host["name"])),
            ("Address", "<b>%s</b>" % encode(host["address"], ".-,")),
            ("State", "<b><font color=%s>%s</font></b>" % ("green" if state == "Up" else "red", state)),
            ("Parent Host(s)", "<b>%s</b>" % (", ".join(host.get("parents", [])) or "None (This is a root host)")),
        ]
        cells = "".join('<tr><td class=\\"popupText\\">%s:</td><td class=\\"popupText\\">%s</td></tr>' % row for row in rows)
        cells += ('<tr><td class=\\"popupText\\"><br><b><u>Services:</u></b><br></td><td class=\\"popupText\\">'
                  '<font color=green>%d ok</font> - <font color=orange>%d warning</font> - '
                  '<font color=red>%d critical</font></td></tr>') % (counts["OK"], counts["WARNING"], counts["CRITICAL"])
        areas.append("<AREA shape='rect' coords='0,0,40,40' href='status.cgi?host=%s' target='_self' "
                     "onMouseOver='showPopup(\"<table border=0 cellpadding=0 cellspacing=5>%s</table>\",event)' "
                     "onMouseOut='hidePopup()'>" % (html.escape(host["name"], True), cells))
    return "<HTML><BODY><MAP name='statusmap'>\n%s\n</MAP></BODY></HTML>\n" % "\n".join(areas)


HOST_CELL = """<TD CLASS='{cls}'><TABLE BORDER=0 WIDTH='100%' cellpadding=0 cellspacing=0>
<TR>
<TD ALIGN=LEFT>
<TABLE BORDER=0 cellpadding=0 cellspacing=0>
<TR>
<TD align=left valign=center CLASS='{cls}'><A HREF='extinfo.cgi?type=1&host={host}' title='{address}'>{host}</A></TD>
</TR>
</TABLE>
</TD>
</TR>
</TABLE>
</TD>"""

SERVICE_ROW = """<TR>
{host_cell}
<TD CLASS='{cls}'><TABLE BORDER=0 WIDTH='100%' cellspacing=0 cellpadding=0>
<TR>
<TD ALIGN=LEFT>
<TABLE BORDER=0 cellspacing=0 cellpadding=0>
<TR>
<TD ALIGN=LEFT valign=center CLASS='{cls}'><A HREF='extinfo.cgi?type=2&host={host}&service={service}'>{service}</A></TD></TR>
</TABLE>
</TD>
<TD ALIGN=RIGHT CLASS='{cls}'>
<TABLE BORDER=0 cellspacing=0 cellpadding=0>
</TABLE></TD>
<TD CLASS='status{status}'>{status}</TD>
<TD CLASS='{cls}' nowrap>{last_check}</TD>
<TD CLASS='{cls}' nowrap>{duration}</TD>
<TD CLASS='{cls}'>{attempt}</TD>
<TD CLASS='{cls}' valign='center'>{information}&nbsp;</TD>
</TR>
"""


def status_page(hosts):
    rows = []
    odd = True
    for host in hosts:
        for index, service in enumerate(host.get("services", [])):
            cls = "statusOdd" if odd else "statusEven"
            odd = not odd
            name = encode(host["name"])
            host_cell = HOST_CELL.format(cls=cls, host=name, address=encode(host["address"])) if index == 0 \
                else "<TD CLASS='%s'></TD>" % cls
            rows.append(SERVICE_ROW.format(
                host_cell=host_cell, cls=cls, host=name, service=encode(service["name"]),
                status=service["status"], last_check=encode(service["last_check"]),
                duration=service.get("duration", "0d 0h 0m 0s"), attempt=encode(service.get("attempt", "1/3")),
                information=encode(html.escape(service.get("information", ""), False))))
        if host.get("services"):
            rows.append("<TR>\n<TD colspan=6></TD>\n</TR>\n")
    return ("<HTML><BODY>\n<TABLE BORDER=0 CLASS='status'>\n<TR>\n"
            "<TH CLASS='status'>Host</TH><TH CLASS='status'>Service</TH></TR>\n%s</TABLE>\n</BODY></HTML>\n"
            % "".join(rows))


class Handler(BaseHTTPRequestHandler):
    hosts_file = None
    credentials = None

    def do_GET(self):
        if self.credentials and self.headers.get("Authorization") != "Basic " + self.credentials:
            self.send_response(401)
            self.send_header("WWW-Authenticate", 'Basic realm="Nagios Access"')
            self.send_header("Content-Length", "0")
            self.end_headers()
            return
        path = self.path.split("?")[0]
        with open(self.hosts_file, encoding="utf-8") as f:
            hosts = json.load(f)
        if path.endswith("/cgi-bin/statusmap.cgi"):
            body = statusmap_page(hosts)
        elif path.endswith("/cgi-bin/status.cgi"):
            body = status_page(hosts)
        else:
            self.send_error(404)
            return
        data = body.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


def main():
    parser = argparse.ArgumentParser(description="Nagios 2 web interface stand-in")
    parser.add_argument("--port", type=int, default=8080)
    parser.add_argument("--hosts", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "hosts.json"))
    parser.add_argument("--login")
    parser.add_argument("--password", default="")
    args = parser.parse_args()
    Handler.hosts_file = args.hosts
    if args.login:
        Handler.credentials = base64.b64encode(("%s:%s" % (args.login, args.password)).encode()).decode()
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("Nagios 2 stand-in on http://127.0.0.1:%d/nagios" % args.port, flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
