/* Stand-in for the Windows user32 keybd_event, used here because Linux has no user32: the tool's
   debug-mode shortcut key is passed on as a text line ("91 down" / "91 up") to the stand-in reader
   through the FIFO named by DPM_KEYBOARD (default /tmp/dpm-keyboard). No reader: dropped. */
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

void keybd_event(unsigned char vk, unsigned char scan, unsigned int flags, void *extra)
{
    const char *path = getenv("DPM_KEYBOARD");
    char line[32];
    int fd, n;

    (void)scan;
    (void)extra;
    fd = open(path && *path ? path : "/tmp/dpm-keyboard", O_WRONLY | O_NONBLOCK);
    if (fd < 0)
        return;
    n = snprintf(line, sizeof line, "%02X %s\n", vk, (flags & 2) ? "up" : "down");
    if (write(fd, line, n) < 0) { }
    close(fd);
}
