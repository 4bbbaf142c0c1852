/*
 * cpputil-printer: stands in for the printer itself, one receipt printer speaking ESC/POS,
 * reached over COM, USB and LPT at once. Each interface is a pty whose slave is linked as
 * <ports>/COM1, <ports>/USB001 and <ports>/LPT1 (the port libraries of stubs/ports open these).
 *
 *   cpputil-printer --ports DIR --paper FILE --state FILE --id N --name STR
 *
 * It answers from its own state: GS I 1 / GS I 49 give the --id byte, GS I B the --name string;
 * GS ( E keeps the memory switches, customize values and serial settings written to it and
 * reports them; GS ~ does the same for the CD-S500 settings; FS q / FS p and GS 8 L / GS ( L keep
 * and print NV and key-code logos; GS g reads and resets the maintenance counters (20 lines fed,
 * 21 cuts, resettable; 148 and 149 the same, cumulative). What it prints is appended to the paper
 * file: text lines, logos as rows of '#' and '.', and "---- cut ----" for each cut. The state
 * file keeps settings, logos and counters across restarts.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <pty.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <termios.h>
#include <unistd.h>

#define NPORT 3
#define NV_GRAPHICS_CAPACITY (384 * 1024)	/* bytes of NV graphics memory for key-code logos */
#define KC_PER_BLOCK 40				/* key codes per block of the code list reply */

struct port {
	const char *name;
	int master, slave;
	char link[4096];
	unsigned char *buf;
	size_t len, cap;
	int kc_next;	/* next key code to send after an ACK, -1 when the list is complete */
};

struct image {		/* a logo as 0/1 pixels */
	int kc;		/* key code (kc1 | kc2 << 8) for GS 8 L logos */
	int w, h;
	unsigned char *px;
};

static struct port ports[NPORT] = { { "COM1" }, { "USB001" }, { "LPT1" } };
static const char *paper_path, *state_path, *name = "_CITIZEN";
static int model_id;
static volatile sig_atomic_t stop;

/* state */
static char msw[256][9];		/* memory switches as sent, b8..b1; "" = factory "00000000" */
static long cust[256];			/* customize values; -1 = factory 0 */
static char serial[256][8];		/* serial settings as sent; "" = factory value */
static long s500[1000];			/* CD-S500 settings (GS ~ S); -1 = factory 0 */
static unsigned long counter_lines, counter_cuts, total_lines, total_cuts;
static struct image nvimg[256];		/* FS q images 1..n */
static int nvimg_count;
static struct image graphics[1024];	/* GS 8 L key-code logos */
static int graphics_count;
static int dirty;

/* paper */
static char line[8192];
static size_t line_len;

static void paper_write(const char *s, size_t n)
{
	FILE *f = fopen(paper_path, "a");
	if (f) {
		fwrite(s, 1, n, f);
		fputc('\n', f);
		fclose(f);
	}
}

static void print_line(void)
{
	paper_write(line, line_len);
	line_len = 0;
	counter_lines++;
	total_lines++;
	dirty = 1;
}

static void flush_text(void)
{
	if (line_len)
		print_line();
}

static void cut(void)
{
	flush_text();
	paper_write("---- cut ----", 13);
	counter_cuts++;
	total_cuts++;
	dirty = 1;
}

static void draw(const struct image *im, int sx, int sy)
{
	char *row = malloc((size_t)im->w * sx + 1);
	flush_text();
	for (int y = 0; y < im->h; y++) {
		int n = 0;
		for (int x = 0; x < im->w; x++)
			for (int i = 0; i < sx; i++)
				row[n++] = im->px[y * im->w + x] ? '#' : '.';
		for (int i = 0; i < sy; i++)
			paper_write(row, n);
	}
	free(row);
}

static void reply(struct port *p, const void *data, size_t n)
{
	if (write(p->master, data, n) < 0)
		perror("cpputil-printer: reply");
}

/* --- state file --- */

static void put_image(FILE *f, const char *tag, int no, const struct image *im)
{
	fprintf(f, "%s %d %d %d ", tag, no, im->w, im->h);
	for (int i = 0; i < im->w * im->h; i++)
		fputc('0' + im->px[i], f);
	fputc('\n', f);
}

static void save_state(void)
{
	char tmp[4200];
	snprintf(tmp, sizeof tmp, "%s.tmp", state_path);
	FILE *f = fopen(tmp, "w");
	if (!f) {
		perror(tmp);
		return;
	}
	for (int a = 0; a < 256; a++) {
		if (msw[a][0])
			fprintf(f, "msw %d %s\n", a, msw[a]);
		if (cust[a] >= 0)
			fprintf(f, "cust %d %ld\n", a, cust[a]);
		if (serial[a][0])
			fprintf(f, "serial %d %s\n", a, serial[a]);
	}
	for (int a = 0; a < 1000; a++)
		if (s500[a] >= 0)
			fprintf(f, "s500 %d %ld\n", a, s500[a]);
	fprintf(f, "counters %lu %lu %lu %lu\n", counter_lines, counter_cuts, total_lines, total_cuts);
	for (int i = 0; i < nvimg_count; i++)
		put_image(f, "nvimage", i + 1, &nvimg[i]);
	for (int i = 0; i < graphics_count; i++)
		put_image(f, "graphic", graphics[i].kc, &graphics[i]);
	fclose(f);
	rename(tmp, state_path);
	dirty = 0;
}

static int get_image(const char *s, struct image *im, int *no)
{
	int n = 0;
	if (sscanf(s, "%*s %d %d %d %n", no, &im->w, &im->h, &n) != 3 || im->w <= 0 || im->h <= 0
	    || strlen(s + n) < (size_t)im->w * im->h)
		return 0;
	im->px = malloc((size_t)im->w * im->h);
	for (int i = 0; i < im->w * im->h; i++)
		im->px[i] = s[n + i] == '1';
	return 1;
}

static void load_state(void)
{
	FILE *f = fopen(state_path, "r");
	char *s = NULL;
	size_t cap = 0;
	int a;
	long v;
	char str[16];

	if (!f)
		return;
	while (getline(&s, &cap, f) > 0) {
		if (sscanf(s, "msw %d %8s", &a, str) == 2 && a >= 0 && a < 256 && strlen(str) == 8)
			strcpy(msw[a], str);
		else if (sscanf(s, "cust %d %ld", &a, &v) == 2 && a >= 0 && a < 256)
			cust[a] = v;
		else if (sscanf(s, "serial %d %7s", &a, str) == 2 && a >= 0 && a < 256)
			strcpy(serial[a], str);
		else if (sscanf(s, "s500 %d %ld", &a, &v) == 2 && a >= 0 && a < 1000)
			s500[a] = v;
		else if (!strncmp(s, "counters ", 9))
			sscanf(s + 9, "%lu %lu %lu %lu", &counter_lines, &counter_cuts, &total_lines, &total_cuts);
		else if (!strncmp(s, "nvimage ", 8) && nvimg_count < 255) {
			if (get_image(s, &nvimg[nvimg_count], &a))
				nvimg_count++;
		} else if (!strncmp(s, "graphic ", 8) && graphics_count < 1024) {
			if (get_image(s, &graphics[graphics_count], &a)) {
				graphics[graphics_count].kc = a;
				graphics_count++;
			}
		}
	}
	free(s);
	fclose(f);
}

/* --- GS ( E: user setting commands --- */

static void gs_e(struct port *p, const unsigned char *d, size_t n)
{
	unsigned char r[64];
	int k;

	if (n < 1)
		return;
	switch (d[0]) {
	case 1:		/* enter user setting mode */
		reply(p, "\x37\x20", 3);
		break;
	case 2:		/* end of the session: the printer resets */
		line_len = 0;
		break;
	case 3:		/* memory switches: a, then b8..b1 as '0' / '1' ('2' keeps the bit) */
		for (size_t i = 1; i + 9 <= n; i += 9) {
			char *m = msw[d[i]];
			if (!m[0])
				strcpy(m, "00000000");
			for (int b = 0; b < 8; b++)
				if (d[i + 1 + b] == '0' || d[i + 1 + b] == '1')
					m[b] = d[i + 1 + b];
			dirty = 1;
		}
		break;
	case 4:		/* report memory switch a */
		if (n < 2)
			break;
		r[0] = 0x37;
		r[1] = 0x21;
		memcpy(r + 2, msw[d[1]][0] ? msw[d[1]] : "00000000", 8);
		r[10] = 0;
		reply(p, r, 11);
		break;
	case 5:		/* customize values: a, nL, nH */
		for (size_t i = 1; i + 3 <= n; i += 3) {
			cust[d[i]] = d[i + 1] | d[i + 2] << 8;
			dirty = 1;
		}
		break;
	case 6:		/* report customize value a */
		if (n < 2)
			break;
		k = sprintf((char *)r, "\x37\x27%d\x1f%ld", d[1], cust[d[1]] < 0 ? 0 : cust[d[1]]);
		reply(p, r, k + 1);
		break;
	case 11:	/* serial setting a: ASCII digits */
		if (n < 3 || n - 2 > 7)
			break;
		memcpy(serial[d[1]], d + 2, n - 2);
		serial[d[1]][n - 2] = 0;
		dirty = 1;
		break;
	case 12: {	/* report serial setting a as it was written; the data length as 7 or 8 */
		const char *v;
		if (n < 2)
			break;
		v = serial[d[1]];
		if (!v[0])
			v = d[1] == 1 ? "9600" : d[1] == 4 ? "8" : "0";
		k = sprintf((char *)r, "\x37\x33%d\x1f%s", d[1], v);
		reply(p, r, k + 1);
		break;
	}
	}
}

/* --- GS 8 L / GS ( L: key-code logos (NV graphics) --- */

static struct image *find_graphic(int kc)
{
	for (int i = 0; i < graphics_count; i++)
		if (graphics[i].kc == kc)
			return &graphics[i];
	return NULL;
}

static long graphics_used(void)
{
	long used = 0;
	for (int i = 0; i < graphics_count; i++)
		used += (long)(graphics[i].w + 7) / 8 * graphics[i].h;
	return used;
}

static void delete_graphic(struct image *im)
{
	free(im->px);
	*im = graphics[--graphics_count];
	dirty = 1;
}

static void send_kc_block(struct port *p)
{
	unsigned char r[4 + 2 * KC_PER_BLOCK];
	int k = 3, i;

	for (i = p->kc_next; i < graphics_count && i < p->kc_next + KC_PER_BLOCK; i++) {
		r[k++] = graphics[i].kc & 0xff;
		r[k++] = graphics[i].kc >> 8;
	}
	r[0] = 0x37;
	r[1] = 0x72;
	r[2] = i < graphics_count ? 0x41 : 0x40;
	r[k++] = 0;
	p->kc_next = i < graphics_count ? i : -1;
	reply(p, r, k);
}

static void gs_l(struct port *p, const unsigned char *d, size_t n)
{
	unsigned char r[32];
	struct image *im;
	int k;

	if (n < 2 || d[0] != 0x30)
		return;
	switch (d[1]) {
	case 0x30:	/* NV graphics capacity */
		k = sprintf((char *)r, "\x37\x30%d", NV_GRAPHICS_CAPACITY);
		reply(p, r, k + 1);
		break;
	case 0x33:	/* remaining capacity */
		k = sprintf((char *)r, "\x37\x31%ld", NV_GRAPHICS_CAPACITY - graphics_used());
		reply(p, r, k + 1);
		break;
	case 0x40:	/* key code list */
		if (n >= 4 && d[2] == 'K' && d[3] == 'C') {
			p->kc_next = 0;
			send_kc_block(p);
		}
		break;
	case 0x41:	/* delete all */
		if (n >= 5 && !memcmp(d + 2, "CLR", 3))
			while (graphics_count)
				delete_graphic(&graphics[0]);
		break;
	case 0x42:	/* delete one */
		if (n >= 4 && (im = find_graphic(d[2] | d[3] << 8)))
			delete_graphic(im);
		break;
	case 0x43: {	/* define raster logo: a kc1 kc2 b xL xH yL yH c d1...dk */
		int kc, w, h, xb;
		if (n < 11)
			break;
		kc = d[3] | d[4] << 8;
		w = d[6] | d[7] << 8;
		h = d[8] | d[9] << 8;
		xb = (w + 7) / 8;
		if (w == 0 || h == 0 || n < 11 + (size_t)xb * h)
			break;
		if ((im = find_graphic(kc)))
			delete_graphic(im);
		if (graphics_count == 1024 || graphics_used() + (long)xb * h > NV_GRAPHICS_CAPACITY)
			break;
		im = &graphics[graphics_count++];
		im->kc = kc;
		im->w = w;
		im->h = h;
		im->px = malloc((size_t)w * h);
		for (int y = 0; y < h; y++)
			for (int x = 0; x < w; x++)
				im->px[y * w + x] = d[11 + y * xb + x / 8] >> (7 - x % 8) & 1;
		dirty = 1;
		break;
	}
	case 0x45:	/* print: kc1 kc2 x y */
		if (n >= 6 && (im = find_graphic(d[2] | d[3] << 8)))
			draw(im, d[4] == 2 ? 2 : 1, d[5] == 2 ? 2 : 1);
		break;
	}
}

/* --- FS q: define NV bit images (all at once) --- */

static size_t fs_q(const unsigned char *b, size_t n)
{
	size_t off = 3;
	int count;

	if (n < 3)
		return 0;
	count = b[2];
	for (int i = 0; i < count; i++) {
		size_t lx, ly;
		if (off + 4 > n)
			return 0;
		lx = b[off] | b[off + 1] << 8;
		ly = b[off + 2] | b[off + 3] << 8;
		if (off + 4 + lx * ly * 8 > n)
			return 0;
		off += 4 + lx * ly * 8;
	}
	for (int i = 0; i < nvimg_count; i++)
		free(nvimg[i].px);
	off = 3;
	for (nvimg_count = 0; nvimg_count < count; nvimg_count++) {
		struct image *im = &nvimg[nvimg_count];
		int lx = b[off] | b[off + 1] << 8, ly = b[off + 2] | b[off + 3] << 8;
		const unsigned char *d = b + off + 4;
		im->w = lx * 8;
		im->h = ly * 8;
		im->px = malloc((size_t)im->w * im->h + 1);
		/* column by column, 8 dots high per byte, top dot in the MSB */
		for (int x = 0; x < im->w; x++)
			for (int y = 0; y < im->h; y++)
				im->px[y * im->w + x] = d[x * ly + y / 8] >> (7 - y % 8) & 1;
		off += 4 + (size_t)lx * ly * 8;
	}
	dirty = 1;
	return off;
}

/* --- GS g 0 / GS g 2 (1D 67 30 / 1D 67 32): reset / report a maintenance counter --- */

static void gs_g(struct port *p, int fn, int n)
{
	unsigned long *c = n == 20 ? &counter_lines : n == 21 ? &counter_cuts :
			   n == 148 ? &total_lines : n == 149 ? &total_cuts : NULL;
	char r[32];

	if (!c)
		return;
	if (fn == '0' && (n == 20 || n == 21)) {
		*c = 0;
		dirty = 1;
	} else if (fn == '2') {
		int k = sprintf(r, "\x5f%lu", *c);
		reply(p, r, k + 1);
	}
}

/* --- GS ~: CD-S500 settings --- */

static void gs_tilde(struct port *p, const unsigned char *b, size_t n)
{
	const unsigned char *d = b + 5;
	size_t len = n - 5;
	int no;
	char r[32];

	if (len < 3 || d[0] < '0' || d[0] > '9' || d[1] < '0' || d[1] > '9' || d[2] < '0' || d[2] > '9')
		return;
	no = (d[0] - '0') * 100 + (d[1] - '0') * 10 + d[2] - '0';
	if (b[2] == 'R') {
		int k = sprintf(r, "_%ld", s500[no] < 0 ? 0 : s500[no]);
		reply(p, r, k + 1);
	} else if (len > 4 && d[3] == ',') {
		long v = 0;
		for (size_t i = 4; i < len && d[i] >= '0' && d[i] <= '9'; i++)
			v = v * 10 + d[i] - '0';
		s500[no] = v;
		dirty = 1;
	}
}

/* --- the command stream --- */

#define NEED(k) do { if (n < (size_t)(k)) return 0; } while (0)

static size_t esc(const unsigned char *b, size_t n)
{
	size_t k;

	NEED(2);
	switch (b[1]) {
	case '@':
		line_len = 0;
		return 2;
	case 'i': case 'm':
		cut();
		return 2;
	case 'd':
		NEED(3);
		if (b[2] == 0)
			flush_text();
		for (int i = 0; i < b[2]; i++)
			print_line();
		return 3;
	case 'J':
		NEED(3);
		flush_text();
		return 3;
	case ' ': case '!': case '%': case '-': case '3': case 'E': case 'G': case 'M': case 'R':
	case 'T': case 'U': case 'V': case 'a': case 'e': case 'r': case 't': case 'u': case '{':
	case '=': case '?': case 'K': case 'l':
		return 3;
	case 'c':
		return 4;
	case '$': case '\\':
		return 4;
	case 'p':
		return 5;
	case 'W':
		return 10;
	case 'D':	/* tab positions up to NUL */
		for (k = 2; k < n; k++)
			if (b[k] == 0)
				return k + 1;
		return 0;
	case '*':	/* bit image */
		NEED(5);
		k = (size_t)(b[3] | b[4] << 8) * (b[2] < 2 ? 1 : 3);
		return 5 + k;
	case '&':	/* user-defined characters */
		NEED(5);
		k = 5;
		for (int c = b[3]; c <= b[4]; c++) {
			NEED(k + 1);
			k += 1 + (size_t)b[2] * b[k];
		}
		return k;
	default:
		return 2;
	}
}

static size_t gs(struct port *p, const unsigned char *b, size_t n)
{
	size_t k;

	NEED(2);
	switch (b[1]) {
	case '(':
		NEED(5);
		k = 5 + (size_t)(b[3] | b[4] << 8);
		NEED(k);
		if (b[2] == 'E')
			gs_e(p, b + 5, k - 5);
		else if (b[2] == 'L')
			gs_l(p, b + 5, k - 5);
		return k;
	case '8':
		NEED(7);
		k = 7 + (size_t)(b[3] | b[4] << 8 | b[5] << 16 | (size_t)b[6] << 24);
		NEED(k);
		if (b[2] == 'L')
			gs_l(p, b + 7, k - 7);
		return k;
	case 'I':
		NEED(3);
		if (b[2] == 1 || b[2] == '1') {
			unsigned char id = model_id;
			reply(p, &id, 1);
		} else if (b[2] == 'B') {
			reply(p, name, strlen(name) + 1);
		}
		return 3;
	case 'V':
		NEED(3);
		k = (b[2] == 0 || b[2] == 1 || b[2] == '0' || b[2] == '1') ? 3 : 4;
		NEED(k);
		cut();
		return k;
	case 'g':
		NEED(6);
		if (b[3] == 0)
			gs_g(p, b[2], b[4] | b[5] << 8);
		return 6;
	case '~':
		NEED(3);
		if (b[2] != 'R' && b[2] != 'S')
			return 3;
		NEED(5);
		k = 5 + (size_t)(b[3] | b[4] << 8);
		NEED(k);
		gs_tilde(p, b, k);
		return k;
	case 'k':	/* bar code */
		NEED(3);
		if (b[2] >= 65) {
			NEED(4);
			return 4 + b[3];
		}
		for (k = 3; k < n; k++)
			if (b[k] == 0)
				return k + 1;
		return 0;
	case 'v':	/* raster bit image */
		NEED(8);
		return 8 + (size_t)(b[4] | b[5] << 8) * (b[6] | b[7] << 8);
	case '*':
		NEED(4);
		return 4 + (size_t)b[2] * b[3] * 8;
	case 'L': case 'W': case '$': case '\\': case 'P':
		return 4;
	case '^':
		return 5;
	case ':':
		return 2;
	default:
		return 3;
	}
}

static size_t fs(const unsigned char *b, size_t n)
{
	NEED(2);
	switch (b[1]) {
	case 'q':
		return fs_q(b, n);
	case 'p':
		NEED(4);
		if (b[2] >= 1 && b[2] <= nvimg_count) {
			int m = b[3] & 3;
			draw(&nvimg[b[2] - 1], m & 1 ? 2 : 1, m & 2 ? 2 : 1);
		}
		return 4;
	case '(':
		NEED(5);
		return 5 + (size_t)(b[3] | b[4] << 8);
	case '!': case '-': case 'C': case 'W':
		return 3;
	case 'S':
		return 4;
	default:
		return 2;
	}
}

/* Handles the command at the front of b; returns the bytes it takes, 0 when it is incomplete. */
static size_t command(struct port *p, const unsigned char *b, size_t n)
{
	switch (b[0]) {
	case 0x06:	/* ACK: next block of the key code list */
		if (p->kc_next >= 0)
			send_kc_block(p);
		return 1;
	case 0x0a:
		print_line();
		return 1;
	case 0x09:
		if (line_len < sizeof line)
			line[line_len++] = ' ';
		return 1;
	case 0x10:	/* DLE EOT / DLE ENQ / DLE DC4 */
		NEED(2);
		return b[1] == 0x14 ? 5 : 3;
	case 0x1b:
		return esc(b, n);
	case 0x1c:
		return fs(b, n);
	case 0x1d:
		return gs(p, b, n);
	}
	if (b[0] >= 0x20 && line_len < sizeof line)
		line[line_len++] = b[0];
	return 1;
}

static void port_input(struct port *p)
{
	ssize_t r;
	size_t off = 0, k;

	if (p->cap - p->len < 65536) {
		p->cap = p->cap * 2 + 65536;
		p->buf = realloc(p->buf, p->cap);
	}
	r = read(p->master, p->buf + p->len, p->cap - p->len);
	if (r <= 0)
		return;
	p->len += r;
	while (off < p->len && (k = command(p, p->buf + off, p->len - off)) && off + k <= p->len)
		off += k;
	memmove(p->buf, p->buf + off, p->len - off);
	p->len -= off;
	if (dirty)
		save_state();
}

static void on_signal(int sig)
{
	(void)sig;
	stop = 1;
}

int main(int argc, char **argv)
{
	const char *dir = NULL;
	struct pollfd pf[NPORT];
	struct sigaction sa;

	for (int i = 1; i + 1 < argc; i += 2) {
		if (!strcmp(argv[i], "--ports"))
			dir = argv[i + 1];
		else if (!strcmp(argv[i], "--paper"))
			paper_path = argv[i + 1];
		else if (!strcmp(argv[i], "--state"))
			state_path = argv[i + 1];
		else if (!strcmp(argv[i], "--id"))
			model_id = atoi(argv[i + 1]);
		else if (!strcmp(argv[i], "--name"))
			name = argv[i + 1];
	}
	if (!dir || !paper_path || !state_path) {
		fprintf(stderr, "usage: %s --ports DIR --paper FILE --state FILE --id N --name STR\n", argv[0]);
		return 2;
	}
	memset(cust, -1, sizeof cust);
	memset(s500, -1, sizeof s500);
	load_state();

	memset(&sa, 0, sizeof sa);
	sa.sa_handler = on_signal;
	sigaction(SIGTERM, &sa, NULL);
	sigaction(SIGINT, &sa, NULL);

	mkdir(dir, 0777);
	for (int i = 0; i < NPORT; i++) {
		struct port *p = &ports[i];
		struct termios t;
		char slave[256];

		if (openpty(&p->master, &p->slave, slave, NULL, NULL) < 0) {
			perror("openpty");
			return 1;
		}
		tcgetattr(p->slave, &t);
		cfmakeraw(&t);
		tcsetattr(p->slave, TCSANOW, &t);
		fcntl(p->master, F_SETFL, O_NONBLOCK);
		snprintf(p->link, sizeof p->link, "%s/%s", dir, p->name);
		unlink(p->link);
		if (symlink(slave, p->link) < 0) {
			perror(p->link);
			return 1;
		}
		p->kc_next = -1;
		pf[i].fd = p->master;
		pf[i].events = POLLIN;
	}

	while (!stop) {
		if (poll(pf, NPORT, -1) < 0) {
			if (errno == EINTR)
				continue;
			perror("poll");
			break;
		}
		for (int i = 0; i < NPORT; i++)
			if (pf[i].revents & POLLIN)
				port_input(&ports[i]);
	}
	if (dirty)
		save_state();
	for (int i = 0; i < NPORT; i++)
		unlink(ports[i].link);
	return 0;
}
