/*
 * Stands in for SMClientBridgeCpp.dll, the native layer of the system monitor over the device
 * sensors and its resource bundles (ClientApiBridge and ResourceBundle call it); built as
 * libSMClientBridgeCpp.so, which Mono loads for "SMClientBridgeCpp.dll".
 *
 * Devices: an in-memory tree whose root (SYSTEM_ROOT) has no children, so the system monitor
 * reads its licence as failed (DevicesInterface.authenticationFailed). Only a caller of its own,
 * a test, adds devices and properties (standInAddDevice, standInAddProperty) or takes them away
 * again (standInClearDevices); the program never calls these. getAllDevicesXml writes the tree
 * as the XML that XmlDevice and XmlProperty read.
 *
 * Resource bundles: openResourceBundle(name) reads "<name>.txt" beside this library, lines
 * "key=text" in UTF-8 ('#' starts a comment); getString answers from it.
 *
 * Right-to-left: after the language that LC_ALL, LC_MESSAGES or LANG names, the first one set.
 *
 * Strings come in as UTF-8 and go out as UTF-16 (the callers' LPWStr buffers); "bool" results
 * are ints, as Win32's BOOL.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* ---- growing text ---- */

typedef struct {
	char *text;
	size_t length, capacity;
} text_t;

static void append(text_t *t, const char *s)
{
	size_t n = strlen(s);
	if (t->length + n + 1 > t->capacity) {
		t->capacity = (t->length + n + 1) * 2;
		t->text = realloc(t->text, t->capacity);
	}
	memcpy(t->text + t->length, s, n + 1);
	t->length += n;
}

static void appendAttribute(text_t *t, const char *name, const char *value)
{
	char one[2] = { 0, 0 };
	append(t, " ");
	append(t, name);
	append(t, "=\"");
	for (; *value; value++) {
		switch (*value) {
		case '&': append(t, "&amp;"); break;
		case '<': append(t, "&lt;"); break;
		case '>': append(t, "&gt;"); break;
		case '"': append(t, "&quot;"); break;
		/* Kept as they are: a parser reads a plain tab or line break in a value as a space. */
		case '\t': append(t, "&#9;"); break;
		case '\n': append(t, "&#10;"); break;
		case '\r': append(t, "&#13;"); break;
		default: one[0] = *value; append(t, one);
		}
	}
	append(t, "\"");
}

/*
 * Writes UTF-8 text into a buffer of capacity UTF-16 units, its closing zero included.
 * Returns 1, or 0 when it does not fit.
 */
static int toUtf16(const char *utf8, uint16_t *buffer, int capacity)
{
	const unsigned char *s = (const unsigned char *)utf8;
	int n = 0;
	while (*s) {
		uint32_t c;
		int more;
		if (*s < 0x80) { c = *s; more = 0; }
		else if ((*s & 0xE0) == 0xC0) { c = *s & 0x1F; more = 1; }
		else if ((*s & 0xF0) == 0xE0) { c = *s & 0x0F; more = 2; }
		else if ((*s & 0xF8) == 0xF0) { c = *s & 0x07; more = 3; }
		else { c = 0xFFFD; more = 0; }
		s++;
		for (; more > 0 && (*s & 0xC0) == 0x80; more--, s++)
			c = (c << 6) | (*s & 0x3F);
		if (more > 0)
			c = 0xFFFD;
		if (c >= 0x10000) {
			if (n + 2 >= capacity)
				return 0;
			c -= 0x10000;
			buffer[n++] = (uint16_t)(0xD800 | (c >> 10));
			buffer[n++] = (uint16_t)(0xDC00 | (c & 0x3FF));
		} else {
			if (n + 1 >= capacity)
				return 0;
			buffer[n++] = (uint16_t)c;
		}
	}
	if (n >= capacity)
		return 0;
	buffer[n] = 0;
	return 1;
}

static char *copy(const char *s)
{
	return strdup(s ? s : "");
}

/* ---- the device tree ---- */

typedef struct {
	int parent; /* -1 for the root */
	char *type, *key, *localizedName, *locator;
} device_t;

typedef struct {
	int device;
	char *key, *localizedKey, *value, *valueType, *locator;
} property_t;

static device_t *devices;
static int deviceCount;
static property_t *properties;
static int propertyCount;

static void ensureRoot(void)
{
	if (deviceCount == 0) {
		devices = malloc(sizeof(device_t));
		devices[0].parent = -1;
		devices[0].type = copy("SYSTEM_ROOT");
		devices[0].key = copy("root");
		devices[0].localizedName = copy("System");
		devices[0].locator = copy("root");
		deviceCount = 1;
	}
}

/* Adds a device under the device numbered parent (0 is the root); returns its number, or -1. */
int standInAddDevice(int parent, const char *type, const char *key, const char *localizedName, const char *locator)
{
	ensureRoot();
	if (parent < 0 || parent >= deviceCount)
		return -1;
	devices = realloc(devices, (deviceCount + 1) * sizeof(device_t));
	devices[deviceCount].parent = parent;
	devices[deviceCount].type = copy(type);
	devices[deviceCount].key = copy(key);
	devices[deviceCount].localizedName = copy(localizedName);
	devices[deviceCount].locator = copy(locator);
	return deviceCount++;
}

/* Gives the device numbered device a property; valueType is STRING, INT or DOUBLE. Returns 1, or 0. */
int standInAddProperty(int device, const char *key, const char *localizedKey, const char *value, const char *valueType, const char *locator)
{
	ensureRoot();
	if (device < 0 || device >= deviceCount)
		return 0;
	properties = realloc(properties, (propertyCount + 1) * sizeof(property_t));
	properties[propertyCount].device = device;
	properties[propertyCount].key = copy(key);
	properties[propertyCount].localizedKey = copy(localizedKey);
	properties[propertyCount].value = copy(value);
	properties[propertyCount].valueType = copy(valueType);
	properties[propertyCount].locator = copy(locator);
	propertyCount++;
	return 1;
}

/* Takes every device but the root away, and every property. */
void standInClearDevices(void)
{
	int i;
	for (i = 0; i < propertyCount; i++) {
		property_t *p = &properties[i];
		free(p->key); free(p->localizedKey); free(p->value); free(p->valueType); free(p->locator);
	}
	free(properties);
	properties = NULL;
	propertyCount = 0;
	for (i = 1; i < deviceCount; i++) {
		device_t *d = &devices[i];
		free(d->type); free(d->key); free(d->localizedName); free(d->locator);
	}
	if (deviceCount > 1)
		deviceCount = 1;
}

static void writeDevice(text_t *xml, int number)
{
	const device_t *d = &devices[number];
	int i;
	append(xml, "<Device");
	appendAttribute(xml, "type", d->type);
	appendAttribute(xml, "key", d->key);
	appendAttribute(xml, "localizedName", d->localizedName);
	appendAttribute(xml, "locator", d->locator);
	append(xml, ">");
	for (i = 0; i < propertyCount; i++) {
		const property_t *p = &properties[i];
		if (p->device != number)
			continue;
		append(xml, "<Property");
		appendAttribute(xml, "key", p->key);
		appendAttribute(xml, "localizedKey", p->localizedKey);
		appendAttribute(xml, "value", p->value);
		appendAttribute(xml, "valueType", p->valueType);
		appendAttribute(xml, "locator", p->locator);
		append(xml, "/>");
	}
	for (i = number + 1; i < deviceCount; i++) {
		if (devices[i].parent == number)
			writeDevice(xml, i);
	}
	append(xml, "</Device>");
}

/* The tree as <Devices><Device type="SYSTEM_ROOT" ...>...</Device></Devices>; 0 only when it does not fit. */
int getAllDevicesXml(uint16_t *buffer, int bufferSize)
{
	text_t xml = { NULL, 0, 0 };
	int fits;
	ensureRoot();
	append(&xml, "<Devices>");
	writeDevice(&xml, 0);
	append(&xml, "</Devices>");
	fits = toUtf16(xml.text, buffer, bufferSize);
	free(xml.text);
	return fits;
}

/* ---- resource bundles ---- */

typedef struct {
	int open;
	int count;
	char **keys, **texts;
} bundle_t;

static bundle_t *bundles;
static int bundleCount;

static void trimEnd(char *s)
{
	size_t n = strlen(s);
	while (n > 0 && (s[n - 1] == '\n' || s[n - 1] == '\r'))
		s[--n] = 0;
}

/* Reads "<name>.txt" beside this library; returns the bundle's handle, or -1 without the file. */
int openResourceBundle(const char *name)
{
	Dl_info self;
	char *path, *slash, line[8192];
	FILE *file;
	int first = 1;
	bundle_t b = { 1, 0, NULL, NULL };

	if (!dladdr((void *)openResourceBundle, &self) || !self.dli_fname)
		return -1;
	path = malloc(strlen(self.dli_fname) + strlen(name) + 6);
	strcpy(path, self.dli_fname);
	slash = strrchr(path, '/');
	if (slash)
		slash[1] = 0;
	else
		path[0] = 0;
	strcat(path, name);
	strcat(path, ".txt");
	file = fopen(path, "r");
	free(path);
	if (!file)
		return -1;
	while (fgets(line, sizeof line, file)) {
		char *text, *start = line;
		if (first && strncmp(start, "\xEF\xBB\xBF", 3) == 0)
			start += 3;
		first = 0;
		trimEnd(start);
		text = strchr(start, '=');
		if (start[0] == '#' || !text)
			continue;
		*text++ = 0;
		b.keys = realloc(b.keys, (b.count + 1) * sizeof(char *));
		b.texts = realloc(b.texts, (b.count + 1) * sizeof(char *));
		b.keys[b.count] = copy(start);
		b.texts[b.count] = copy(text);
		b.count++;
	}
	fclose(file);
	bundles = realloc(bundles, (bundleCount + 1) * sizeof(bundle_t));
	bundles[bundleCount] = b;
	return bundleCount++;
}

int closeResourceBundle(int handle)
{
	int i;
	if (handle < 0 || handle >= bundleCount || !bundles[handle].open)
		return -1;
	for (i = 0; i < bundles[handle].count; i++) {
		free(bundles[handle].keys[i]);
		free(bundles[handle].texts[i]);
	}
	free(bundles[handle].keys);
	free(bundles[handle].texts);
	bundles[handle].open = 0;
	bundles[handle].count = 0;
	return 0;
}

/* The text of key in the bundle; 0 when the bundle lacks the key or the text does not fit. */
int getString(int handle, const char *key, uint16_t *value, int bufferSize)
{
	int i;
	if (handle < 0 || handle >= bundleCount || !bundles[handle].open)
		return 0;
	for (i = 0; i < bundles[handle].count; i++) {
		if (strcmp(bundles[handle].keys[i], key) == 0)
			return toUtf16(bundles[handle].texts[i], value, bufferSize);
	}
	return 0;
}

/* ---- language ---- */

static const char *language(void)
{
	const char *names[] = { "LC_ALL", "LC_MESSAGES", "LANG" };
	int i;
	for (i = 0; i < 3; i++) {
		const char *value = getenv(names[i]);
		if (value && *value)
			return value;
	}
	return "";
}

static int languageIs(const char *code)
{
	const char *l = language();
	size_t n = strlen(code);
	return strncmp(l, code, n) == 0 && (l[n] == 0 || l[n] == '_' || l[n] == '-' || l[n] == '.' || l[n] == '@');
}

int IsRTLLanguage(void)
{
	static const char *rightToLeft[] = { "ar", "dv", "fa", "he", "ps", "sd", "syr", "ug", "ur", "yi" };
	size_t i;
	for (i = 0; i < sizeof rightToLeft / sizeof rightToLeft[0]; i++) {
		if (languageIs(rightToLeft[i]))
			return 1;
	}
	return 0;
}

int IsRTLLanguageArabic(void)
{
	return languageIs("ar");
}
