/*
 * Stands in for the registry functions of advapi32.dll that the scriptlets' RegistryKeyObserver
 * calls (RegOpenKeyEx, RegNotifyChangeKeyValue, RegCloseKey); built as libadvapi32.so, which Mono
 * loads for "advapi32.dll".
 *
 * They work on Mono's file-backed registry: a key is the folder of its lower-cased path under the
 * hive's folder (LocalMachine, ClassesRoot, Users, CurrentConfig under MONO_REGISTRY_PATH, else
 * /etc/mono/registry; CurrentUser under ~/.mono/registry), its values in values.xml. A key opens
 * when its folder is there. A change notification watches the key's folder (and its subtree when
 * asked) on a thread of its own, once a second, and at the first change of a file's time or of
 * the number of files sets the event through Mono's own SetEvent, as advapi32 does once.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <ftw.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_FILE_NOT_FOUND 2
#define ERROR_INVALID_HANDLE 6

struct watch {
	char folder[4096];
	int subtree;
	intptr_t event;
};

static long long tally;

static const char *hiveFolder(intptr_t hive)
{
	switch ((uint32_t)hive) {
	case 0x80000000u: return "ClassesRoot";
	case 0x80000001u: return "CurrentUser";
	case 0x80000002u: return "LocalMachine";
	case 0x80000003u: return "Users";
	case 0x80000005u: return "CurrentConfig";
	default: return NULL;
	}
}

int32_t RegOpenKeyEx(intptr_t hKey, const char *subKey, uint32_t options, int32_t samDesired, intptr_t *phkResult)
{
	const char *hive = hiveFolder(hKey), *store = getenv("MONO_REGISTRY_PATH");
	char folder[4096];
	struct stat st;
	size_t at;
	*phkResult = 0;
	if (hive == NULL)
		return ERROR_INVALID_HANDLE;
	if (strcmp(hive, "CurrentUser") == 0)
		snprintf(folder, sizeof folder, "%s/.mono/registry/%s", getenv("HOME") ? getenv("HOME") : "", hive);
	else
		snprintf(folder, sizeof folder, "%s/%s", store && *store ? store : "/etc/mono/registry", hive);
	at = strlen(folder);
	if (subKey != NULL && *subKey && at + 1 < sizeof folder)
		folder[at++] = '/';
	for (; subKey != NULL && *subKey && at + 1 < sizeof folder; subKey++)
		folder[at++] = *subKey == '\\' ? '/' : (char)tolower((unsigned char)*subKey);
	folder[at] = 0;
	if (stat(folder, &st) != 0 || !S_ISDIR(st.st_mode))
		return ERROR_FILE_NOT_FOUND;
	*phkResult = (intptr_t)strdup(folder);
	return ERROR_SUCCESS;
}

static int count(const char *path, const struct stat *st, int type, struct FTW *ftw)
{
	(void)path; (void)type; (void)ftw;
	tally += (long long)st->st_mtime * 1000003 + st->st_mtim.tv_nsec / 1000 + 1;
	return 0;
}

/* A sum of the times of the key's files: its subtree's, or only its values.xml. */
static long long state(const struct watch *w)
{
	static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
	char values[4200];
	struct stat st;
	long long result;
	pthread_mutex_lock(&lock);
	tally = 0;
	if (w->subtree) {
		nftw(w->folder, count, 16, FTW_PHYS);
	} else {
		snprintf(values, sizeof values, "%s/values.xml", w->folder);
		if (stat(values, &st) == 0)
			count(values, &st, 0, NULL);
	}
	result = tally;
	pthread_mutex_unlock(&lock);
	return result;
}

/* Sets the event by its handle, through System.Threading.NativeEventCalls.SetEvent_internal. */
static void setEvent(intptr_t event)
{
	void *(*rootDomain)(void) = (void *(*)(void))dlsym(RTLD_DEFAULT, "mono_get_root_domain");
	void *(*attach)(void *) = (void *(*)(void *))dlsym(RTLD_DEFAULT, "mono_thread_attach");
	void *(*corlib)(void) = (void *(*)(void))dlsym(RTLD_DEFAULT, "mono_get_corlib");
	void *(*classFromName)(void *, const char *, const char *) = (void *(*)(void *, const char *, const char *))dlsym(RTLD_DEFAULT, "mono_class_from_name");
	void *(*methodFromName)(void *, const char *, int) = (void *(*)(void *, const char *, int))dlsym(RTLD_DEFAULT, "mono_class_get_method_from_name");
	void *(*invoke)(void *, void *, void **, void **) = (void *(*)(void *, void *, void **, void **))dlsym(RTLD_DEFAULT, "mono_runtime_invoke");
	void (*detach)(void *) = (void (*)(void *))dlsym(RTLD_DEFAULT, "mono_thread_detach");
	void *klass, *method, *thread, *args[1] = { &event }, *exception = NULL;
	if (!rootDomain || !attach || !detach || !corlib || !classFromName || !methodFromName || !invoke)
		return;
	thread = attach(rootDomain());
	klass = classFromName(corlib(), "System.Threading", "NativeEventCalls");
	method = klass ? methodFromName(klass, "SetEvent_internal", 1) : NULL;
	if (method)
		invoke(method, NULL, args, &exception);
	/* The thread leaves the runtime before it ends, as a thread attached to it must. */
	detach(thread);
}

static void *watchKey(void *arg)
{
	struct watch *w = arg;
	long long first = state(w);
	while (state(w) == first)
		sleep(1);
	setEvent(w->event);
	free(w);
	return NULL;
}

int32_t RegNotifyChangeKeyValue(intptr_t hKey, int32_t bWatchSubtree, int32_t dwNotifyFilter, intptr_t hEvent, int32_t fAsynchronous)
{
	struct watch *w;
	pthread_t thread;
	(void)dwNotifyFilter; (void)fAsynchronous;
	if (hKey == 0)
		return ERROR_INVALID_HANDLE;
	w = calloc(1, sizeof *w);
	snprintf(w->folder, sizeof w->folder, "%s", (const char *)hKey);
	w->subtree = bWatchSubtree;
	w->event = hEvent;
	if (pthread_create(&thread, NULL, watchKey, w) != 0) {
		free(w);
		return ERROR_INVALID_HANDLE;
	}
	pthread_detach(thread);
	return ERROR_SUCCESS;
}

int32_t RegCloseKey(intptr_t hKey)
{
	if (hKey == 0)
		return ERROR_INVALID_HANDLE;
	free((void *)hKey);
	return ERROR_SUCCESS;
}
