/*
 * Windows の COM ランタイム (ole32.dll) の代役です。Linux には無いので、
 * Mono の new WDrawCtrl() が呼ぶ CoCreateInstance と、代役コントロールがクラスを登録する
 * CoRegisterClassObject、それにコントロールの接続ポイント (IConnectionPoint) だけを持ちます。
 * 接続ポイントをネイティブに置くのは、プロバイダの Marshal.ReleaseComObject が
 * RCW を要るためです (マネージドのままでは Mono はオブジェクトそのものを返す)。
 * gcc -shared -fPIC -Wl,-soname,libole32.so で libole32.so になります。
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef uint32_t ULONG;
typedef struct { uint32_t Data1; uint16_t Data2, Data3; uint8_t Data4[8]; } GUID;

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define CONNECT_E_NOCONNECTION ((HRESULT)0x80040200)
#define CONNECT_E_CANNOTCONNECT ((HRESULT)0x80040202)

static const GUID IID_IUnknown = {0x00000000, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IClassFactory = {0x00000001, 0x0000, 0x0000, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IConnectionPoint = {0xB196B286, 0xBAB4, 0x101A, {0xB6, 0x9C, 0x00, 0xAA, 0x00, 0x34, 0x1D, 0x07}};

/* IUnknown と、その後に IClassFactory::CreateInstance が続く vtable */
typedef struct Unknown Unknown;
typedef struct {
	HRESULT (*QueryInterface)(Unknown *self, const GUID *iid, void **out);
	ULONG (*AddRef)(Unknown *self);
	ULONG (*Release)(Unknown *self);
	HRESULT (*CreateInstance)(Unknown *self, Unknown *outer, const GUID *iid, void **out);
} UnknownVtbl;
struct Unknown { const UnknownVtbl *vtbl; };

/* 登録されたクラスの CLSID とクラス ファクトリ */
typedef struct Registration {
	GUID clsid;
	Unknown *factory;
	struct Registration *next;
} Registration;

static Registration *registrations;
static uint32_t lastRegister;

HRESULT CoRegisterClassObject(const GUID *clsid, Unknown *unk, uint32_t context, uint32_t flags, uint32_t *cookie)
{
	Registration *r = malloc(sizeof *r);
	if (r == NULL)
		return E_OUTOFMEMORY;
	HRESULT hr = unk->vtbl->QueryInterface(unk, &IID_IClassFactory, (void **)&r->factory);
	if (hr != S_OK) {
		free(r);
		return hr;
	}
	r->clsid = *clsid;
	r->next = registrations;
	registrations = r;
	*cookie = ++lastRegister;
	return S_OK;
}

HRESULT CoCreateInstance(const GUID *clsid, Unknown *outer, uint32_t context, const GUID *iid, void **out)
{
	for (Registration *r = registrations; r != NULL; r = r->next)
		if (memcmp(&r->clsid, clsid, sizeof *clsid) == 0)
			return r->factory->vtbl->CreateInstance(r->factory, outer, iid, out);
	*out = NULL;
	return REGDB_E_CLASSNOTREG;
}

/* 接続ポイント: クッキーは sinks の添字 + 1、Unadvise した所は NULL */
typedef struct ConnectionPoint ConnectionPoint;
typedef struct {
	HRESULT (*QueryInterface)(ConnectionPoint *self, const GUID *iid, void **out);
	ULONG (*AddRef)(ConnectionPoint *self);
	ULONG (*Release)(ConnectionPoint *self);
	HRESULT (*GetConnectionInterface)(ConnectionPoint *self, GUID *iid);
	HRESULT (*GetConnectionPointContainer)(ConnectionPoint *self, void **container);
	HRESULT (*Advise)(ConnectionPoint *self, Unknown *sink, uint32_t *cookie);
	HRESULT (*Unadvise)(ConnectionPoint *self, uint32_t cookie);
	HRESULT (*EnumConnections)(ConnectionPoint *self, void **connections);
} ConnectionPointVtbl;
struct ConnectionPoint {
	const ConnectionPointVtbl *vtbl;
	ULONG refs;
	GUID iid;
	Unknown **sinks;
	uint32_t count;
};

static ULONG CpAddRef(ConnectionPoint *self)
{
	return ++self->refs;
}

static ULONG CpRelease(ConnectionPoint *self)
{
	ULONG refs = --self->refs;
	if (refs == 0) {
		for (uint32_t i = 0; i < self->count; i++)
			if (self->sinks[i] != NULL)
				self->sinks[i]->vtbl->Release(self->sinks[i]);
		free(self->sinks);
		free(self);
	}
	return refs;
}

static HRESULT CpQueryInterface(ConnectionPoint *self, const GUID *iid, void **out)
{
	if (memcmp(iid, &IID_IUnknown, sizeof *iid) != 0 && memcmp(iid, &IID_IConnectionPoint, sizeof *iid) != 0) {
		*out = NULL;
		return E_NOINTERFACE;
	}
	CpAddRef(self);
	*out = self;
	return S_OK;
}

static HRESULT CpGetConnectionInterface(ConnectionPoint *self, GUID *iid)
{
	*iid = self->iid;
	return S_OK;
}

static HRESULT CpNotImplemented(ConnectionPoint *self, void **out)
{
	*out = NULL;
	return E_NOTIMPL;
}

static HRESULT CpAdvise(ConnectionPoint *self, Unknown *sink, uint32_t *cookie)
{
	Unknown *events;
	*cookie = 0;
	if (sink == NULL || sink->vtbl->QueryInterface(sink, &self->iid, (void **)&events) != S_OK)
		return CONNECT_E_CANNOTCONNECT;
	Unknown **sinks = realloc(self->sinks, (self->count + 1) * sizeof *sinks);
	if (sinks == NULL) {
		events->vtbl->Release(events);
		return E_OUTOFMEMORY;
	}
	self->sinks = sinks;
	self->sinks[self->count++] = events;
	*cookie = self->count;
	return S_OK;
}

static HRESULT CpUnadvise(ConnectionPoint *self, uint32_t cookie)
{
	if (cookie == 0 || cookie > self->count || self->sinks[cookie - 1] == NULL)
		return CONNECT_E_NOCONNECTION;
	self->sinks[cookie - 1]->vtbl->Release(self->sinks[cookie - 1]);
	self->sinks[cookie - 1] = NULL;
	return S_OK;
}

static const ConnectionPointVtbl connectionPointVtbl = {
	CpQueryInterface, CpAddRef, CpRelease, CpGetConnectionInterface,
	CpNotImplemented, CpAdvise, CpUnadvise, CpNotImplemented
};

/* 代役コントロールが iid のイベント インターフェイスの接続ポイントを作る */
ConnectionPoint *WDrawCreateConnectionPoint(const GUID *iid)
{
	ConnectionPoint *cp = calloc(1, sizeof *cp);
	if (cp != NULL) {
		cp->vtbl = &connectionPointVtbl;
		cp->refs = 1;
		cp->iid = *iid;
	}
	return cp;
}

/* n 番目に advise されているシンク (AddRef 済み)、無ければ NULL */
Unknown *WDrawGetSink(ConnectionPoint *cp, int n)
{
	for (uint32_t i = 0; i < cp->count; i++)
		if (cp->sinks[i] != NULL && n-- == 0) {
			cp->sinks[i]->vtbl->AddRef(cp->sinks[i]);
			return cp->sinks[i];
		}
	return NULL;
}
