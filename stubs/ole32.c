/*
 * Stand-in for the part of Windows' ole32 that this project needs under Mono, built to libole32.so
 * and found through LD_LIBRARY_PATH:
 * - CoCreateInstance, which Mono's __ComObject calls: creates an object of the class registered for
 *   the CLSID, or answers REGDB_E_CLASSNOTREG;
 * - RegisterClassCreator, the registration entry that a replacement control calls;
 * - ForwardConnectionPoint: a native object whose IConnectionPoint methods forward to a managed
 *   one, so that the connection point reaches its caller as a COM object, as a native control's does.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;
typedef struct { void **vtbl; } Unknown;
typedef Unknown *(*Creator)(void);
typedef HRESULT (*QueryInterfaceFn)(void *, const GUID *, void **);
typedef uint32_t (*RefFn)(void *);

#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define MAX_CLASSES 16

static const GUID IID_IUnknown = { 0x00000000, 0, 0, { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 } };
static const GUID IID_IConnectionPoint = { 0xB196B286, 0xBAB4, 0x101A, { 0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07 } };

static struct { GUID clsid; Creator create; } classes[MAX_CLASSES];
static int class_count;

static int find_class(const GUID *clsid)
{
    for (int i = 0; i < class_count; i++)
        if (memcmp(&classes[i].clsid, clsid, sizeof(GUID)) == 0)
            return i;
    return -1;
}

/* Registers create for clsid, replacing an earlier registration; E_OUTOFMEMORY when the table is full. */
HRESULT RegisterClassCreator(const GUID *clsid, Creator create)
{
    int i = find_class(clsid);
    if (i < 0) {
        if (class_count == MAX_CLASSES)
            return E_OUTOFMEMORY;
        i = class_count++;
        classes[i].clsid = *clsid;
    }
    classes[i].create = create;
    return 0;
}

/* Aggregation (outer) and the context are not supported: every class is created in process. */
HRESULT CoCreateInstance(const GUID *clsid, Unknown *outer, uint32_t context, const GUID *iid, void **result)
{
    int i = find_class(clsid);
    (void)outer;
    (void)context;
    *result = NULL;
    if (i < 0)
        return REGDB_E_CLASSNOTREG;
    Unknown *object = classes[i].create();
    HRESULT hr = ((QueryInterfaceFn)object->vtbl[0])(object, iid, result);
    ((RefFn)object->vtbl[2])(object);
    return hr;
}

typedef struct { void **vtbl; uint32_t refs; Unknown *inner; } Forwarder;

static uint32_t forwarder_add_ref(void *self)
{
    return __atomic_add_fetch(&((Forwarder *)self)->refs, 1, __ATOMIC_SEQ_CST);
}

static uint32_t forwarder_release(void *self)
{
    Forwarder *forwarder = self;
    uint32_t refs = __atomic_sub_fetch(&forwarder->refs, 1, __ATOMIC_SEQ_CST);
    if (refs == 0)
        free(forwarder);
    return refs;
}

static HRESULT forwarder_query_interface(void *self, const GUID *iid, void **result)
{
    if (memcmp(iid, &IID_IUnknown, sizeof(GUID)) && memcmp(iid, &IID_IConnectionPoint, sizeof(GUID))) {
        *result = NULL;
        return E_NOINTERFACE;
    }
    forwarder_add_ref(self);
    *result = self;
    return 0;
}

/* IConnectionPoint slots 3-7, each handed on to the same slot of the managed connection point. */
#define INNER(self) (((Forwarder *)self)->inner)
#define FORWARD(name, slot, parameter_type)                                                    \
    static HRESULT name(void *self, parameter_type parameter)                                  \
    {                                                                                          \
        return ((HRESULT (*)(void *, parameter_type))INNER(self)->vtbl[slot])(INNER(self), parameter); \
    }
FORWARD(forwarder_get_connection_interface, 3, GUID *)
FORWARD(forwarder_get_connection_point_container, 4, void **)
FORWARD(forwarder_unadvise, 6, uint32_t)
FORWARD(forwarder_enum_connections, 7, void **)

static HRESULT forwarder_advise(void *self, Unknown *sink, uint32_t *cookie)
{
    return ((HRESULT (*)(void *, Unknown *, uint32_t *))INNER(self)->vtbl[5])(INNER(self), sink, cookie);
}

static void *forwarder_vtbl[] = {
    forwarder_query_interface, forwarder_add_ref, forwarder_release,
    forwarder_get_connection_interface, forwarder_get_connection_point_container,
    forwarder_advise, forwarder_unadvise, forwarder_enum_connections,
};

/*
 * Wraps the managed IConnectionPoint inner in a new forwarder with one reference. The forwarder
 * holds no reference on inner, which stays valid while its managed object lives: Mono may free a
 * managed object's interface (when its domain unloads) before the forwarder's last release.
 */
Unknown *ForwardConnectionPoint(Unknown *inner)
{
    Forwarder *forwarder = malloc(sizeof(Forwarder));
    if (forwarder == NULL)
        return NULL;
    forwarder->vtbl = forwarder_vtbl;
    forwarder->refs = 1;
    forwarder->inner = inner;
    return (Unknown *)forwarder;
}
