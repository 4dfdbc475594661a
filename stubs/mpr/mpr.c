/*
 * Stands in for Windows' mpr.dll network enumeration (WNetOpenEnumA, WNetEnumResourceA,
 * WNetCloseEnum), as libmpr.so for Mono.
 *
 * The network is read from a plain listing file: the file named by BRIVANO_NETWORK, else
 * $XDG_CONFIG_HOME/BrivaNo/network.txt (~/.config/BrivaNo/network.txt). One entry a line:
 *     WORKGROUP\MACHINE          a machine in a workgroup or domain
 *     printer \\MACHINE\NAME     a printer shared by a machine (listed under WORKGROUP when
 *                                the machine has no line of its own)
 * Blank lines and lines starting with '#' are skipped. Without the file, the network is this
 * machine alone (gethostname, in its NIS domain or WORKGROUP) with the CUPS printers that
 * `lpstat -e` or /etc/printcap name.
 *
 * The tree is the one Windows gives: the root lists domains, a domain lists servers
 * ("\\MACHINE"), a server lists its printer shares ("\\MACHINE\NAME").
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define RESOURCETYPE_PRINT 2
#define RESOURCEDISPLAYTYPE_DOMAIN 1
#define RESOURCEDISPLAYTYPE_SERVER 2
#define RESOURCEDISPLAYTYPE_SHARE 3
#define RESOURCEUSAGE_CONNECTABLE 1
#define RESOURCEUSAGE_CONTAINER 2
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259

typedef struct
{
	unsigned int dwScope, dwType, dwDisplayType, dwUsage;
	char *lpLocalName, *lpRemoteName, *lpComment, *lpProvider;
} NETRESOURCEA;

/* One enumeration: the names it lists, all of one display type, and the next one to give. */
typedef struct
{
	unsigned int scope, display;
	char **names;
	int count, next;
} ENUM;

/* The whole listing, as "G WORKGROUP\MACHINE" and "P \\MACHINE\NAME" lines. */
typedef struct
{
	char **lines;
	int count;
} LISTING;

static const char provider[] = "BrivaNo network listing";

static void add(LISTING *l, char kind, const char *text)
{
	char *s = malloc(strlen(text) + 3);
	sprintf(s, "%c %s", kind, text);
	l->lines = realloc(l->lines, (l->count + 1) * sizeof(char *));
	l->lines[l->count++] = s;
}

static void trim(char *s)
{
	size_t n = strlen(s);
	while (n > 0 && (s[n - 1] == '\n' || s[n - 1] == '\r' || s[n - 1] == ' ' || s[n - 1] == '\t'))
		s[--n] = 0;
}

static int has_machine(LISTING *l, const char *machine, size_t n)
{
	int i;
	for (i = 0; i < l->count; i++)
	{
		char *sep = strchr(l->lines[i], '\\');
		if (l->lines[i][0] == 'G' && strlen(sep + 1) == n && strncasecmp(sep + 1, machine, n) == 0)
			return 1;
	}
	return 0;
}

static void add_printer(LISTING *l, const char *name)
{
	char group[512];
	const char *end;
	if (strncmp(name, "\\\\", 2) != 0 || (end = strchr(name + 2, '\\')) == NULL || end[1] == 0)
		return;
	if (!has_machine(l, name + 2, end - name - 2) && end - name - 2 < 500)
	{
		snprintf(group, sizeof(group), "WORKGROUP\\%.*s", (int)(end - name - 2), name + 2);
		add(l, 'G', group);
	}
	add(l, 'P', name);
}

/* This machine and its CUPS printers, when there is no listing file. */
static void load_local(LISTING *l)
{
	char host[256], domain[256], line[1024], text[1600];
	FILE *f;
	host[sizeof(host) - 1] = 0;
	if (gethostname(host, sizeof(host) - 1) != 0)
		return;
	if (strchr(host, '.'))
		*strchr(host, '.') = 0;
	if (getdomainname(domain, sizeof(domain)) != 0 || domain[0] == 0 || strcmp(domain, "(none)") == 0)
		strcpy(domain, "WORKGROUP");
	domain[sizeof(domain) - 1] = 0;
	snprintf(text, sizeof(text), "%s\\%s", domain, host);
	add(l, 'G', text);
	if ((f = popen("lpstat -e 2>/dev/null", "r")) != NULL)
	{
		while (fgets(line, sizeof(line), f))
		{
			trim(line);
			if (line[0] == 0)
				continue;
			snprintf(text, sizeof(text), "\\\\%s\\%s", host, line);
			add_printer(l, text);
		}
		pclose(f);
	}
	if (l->count > 1 || (f = fopen("/etc/printcap", "r")) == NULL)
		return;
	while (fgets(line, sizeof(line), f))
	{
		line[strcspn(line, "|:\r\n")] = 0;
		if (line[0] == 0 || line[0] == '#' || line[0] == ' ' || line[0] == '\t')
			continue;
		snprintf(text, sizeof(text), "\\\\%s\\%s", host, line);
		add_printer(l, text);
	}
	fclose(f);
}

static void load(LISTING *l)
{
	char path[1024], line[1024];
	const char *env = getenv("BRIVANO_NETWORK");
	LISTING printers = { NULL, 0 };
	FILE *f;
	int i;
	l->lines = NULL;
	l->count = 0;
	if (env && env[0])
		snprintf(path, sizeof(path), "%s", env);
	else if ((env = getenv("XDG_CONFIG_HOME")) && env[0])
		snprintf(path, sizeof(path), "%s/BrivaNo/network.txt", env);
	else
		snprintf(path, sizeof(path), "%s/.config/BrivaNo/network.txt", getenv("HOME") ? getenv("HOME") : "");
	if ((f = fopen(path, "r")) == NULL)
	{
		load_local(l);
		return;
	}
	while (fgets(line, sizeof(line), f))
	{
		char *s = line;
		trim(s);
		while (*s == ' ' || *s == '\t')
			s++;
		if (*s == 0 || *s == '#')
			continue;
		if (strncasecmp(s, "printer", 7) == 0 && (s[7] == ' ' || s[7] == '\t'))
		{
			for (s += 7; *s == ' ' || *s == '\t'; s++)
				;
			add(&printers, 'P', s);
		}
		else if (strchr(s, '\\') && strchr(s, '\\') != s && strchr(s, '\\')[1])
		{
			char *sep = strchr(s, '\\');
			if (!has_machine(l, sep + 1, strlen(sep + 1)))
				add(l, 'G', s);
		}
	}
	fclose(f);
	/* Printers after all machines, so a machine keeps its own workgroup wherever its line is. */
	for (i = 0; i < printers.count; i++)
	{
		add_printer(l, printers.lines[i] + 2);
		free(printers.lines[i]);
	}
	free(printers.lines);
}

static void list(ENUM *e, const char *name)
{
	int i;
	for (i = 0; i < e->count; i++)
		if (strcmp(e->names[i], name) == 0)
			return;
	e->names = realloc(e->names, (e->count + 1) * sizeof(char *));
	e->names[e->count++] = strdup(name);
}

unsigned int WNetOpenEnumA(unsigned int dwScope, unsigned int dwType, unsigned int dwUsage, NETRESOURCEA *lpNetResource, void **lphEnum)
{
	LISTING l;
	ENUM *e;
	char name[1100];
	int i;
	const char *parent = lpNetResource ? lpNetResource->lpRemoteName : NULL;
	unsigned int kind = lpNetResource ? lpNetResource->dwDisplayType : 0;
	if (lphEnum == NULL || (lpNetResource && (parent == NULL || (kind != RESOURCEDISPLAYTYPE_DOMAIN && kind != RESOURCEDISPLAYTYPE_SERVER))))
		return ERROR_INVALID_PARAMETER;
	load(&l);
	e = calloc(1, sizeof(ENUM));
	e->scope = dwScope;
	e->display = lpNetResource == NULL ? RESOURCEDISPLAYTYPE_DOMAIN : kind + 1;
	for (i = 0; i < l.count; i++)
	{
		char *text = l.lines[i] + 2;
		char *sep = strchr(text, '\\');
		if (e->display == RESOURCEDISPLAYTYPE_DOMAIN && l.lines[i][0] == 'G')
		{
			snprintf(name, sizeof(name), "%.*s", (int)(sep - text), text);
			list(e, name);
		}
		else if (e->display == RESOURCEDISPLAYTYPE_SERVER && l.lines[i][0] == 'G' && strlen(parent) == (size_t)(sep - text) && strncasecmp(parent, text, sep - text) == 0)
		{
			snprintf(name, sizeof(name), "\\\\%s", sep + 1);
			list(e, name);
		}
		/* Printers are the only shares there are. */
		else if (e->display == RESOURCEDISPLAYTYPE_SHARE && l.lines[i][0] == 'P' && (dwType == 0 || dwType == RESOURCETYPE_PRINT) && strncasecmp(parent, text, strlen(parent)) == 0 && text[strlen(parent)] == '\\')
			list(e, text);
		free(l.lines[i]);
	}
	free(l.lines);
	*lphEnum = e;
	return 0;
}

unsigned int WNetEnumResourceA(void *hEnum, unsigned int *lpcCount, void *lpBuffer, unsigned int *lpBufferSize)
{
	ENUM *e = hEnum;
	NETRESOURCEA *res = lpBuffer;
	char *end;
	unsigned int n = 0;
	if (e == NULL || lpcCount == NULL || lpBufferSize == NULL || (lpBuffer == NULL && *lpBufferSize != 0))
		return ERROR_INVALID_PARAMETER;
	if (e->next >= e->count)
		return ERROR_NO_MORE_ITEMS;
	/* Structures from the start of the buffer, their strings from its end, as Windows does. */
	end = (char *)lpBuffer + *lpBufferSize;
	while (n < *lpcCount && e->next < e->count)
	{
		size_t need = strlen(e->names[e->next]) + 1 + sizeof(provider);
		if ((char *)(res + n + 1) + need > end)
			break;
		memset(res + n, 0, sizeof(NETRESOURCEA));
		res[n].dwScope = e->scope;
		res[n].dwDisplayType = e->display;
		res[n].dwType = e->display == RESOURCEDISPLAYTYPE_SHARE ? RESOURCETYPE_PRINT : 0;
		res[n].dwUsage = e->display == RESOURCEDISPLAYTYPE_SHARE ? RESOURCEUSAGE_CONNECTABLE : RESOURCEUSAGE_CONTAINER;
		end -= sizeof(provider);
		res[n].lpProvider = memcpy(end, provider, sizeof(provider));
		end -= strlen(e->names[e->next]) + 1;
		res[n].lpRemoteName = strcpy(end, e->names[e->next]);
		n++;
		e->next++;
	}
	if (n == 0)
	{
		*lpBufferSize = sizeof(NETRESOURCEA) + strlen(e->names[e->next]) + 1 + sizeof(provider);
		return ERROR_MORE_DATA;
	}
	*lpcCount = n;
	return 0;
}

unsigned int WNetCloseEnum(void *hEnum)
{
	ENUM *e = hEnum;
	int i;
	if (e == NULL)
		return ERROR_INVALID_PARAMETER;
	for (i = 0; i < e->count; i++)
		free(e->names[i]);
	free(e->names);
	free(e);
	return 0;
}
