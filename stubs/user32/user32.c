/* Stands in for user32.dll (PostMessage, SetForegroundWindow) under Mono on Linux.
   Loaded into the Mono process through a dllmap; hands each call on to Mono's own
   System.Windows.Forms.XplatUI through the embedding API. */
#include <string.h>
#include <stdint.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/image.h>
#include <mono/metadata/object.h>

static MonoClass *xplatui;

static void find_swf(void *assembly, void *user)
{
	MonoImage *img = mono_assembly_get_image((MonoAssembly *)assembly);
	if (!xplatui && strcmp(mono_image_get_name(img), "System.Windows.Forms") == 0)
		xplatui = mono_class_from_name(img, "System.Windows.Forms", "XplatUI");
}

static MonoObject *call(const char *name, int argc, void **args)
{
	if (!xplatui)
		mono_assembly_foreach(find_swf, NULL);
	if (!xplatui)
		return NULL;
	return mono_runtime_invoke(mono_class_get_method_from_name(xplatui, name, argc), NULL, args, NULL);
}

intptr_t PostMessage(intptr_t hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
	void *args[] = { &hwnd, &msg, &wparam, &lparam };
	MonoObject *r = call("PostMessage", 4, args);
	return r && *(MonoBoolean *)mono_object_unbox(r);
}

int SetForegroundWindow(intptr_t hwnd)
{
	void *args[] = { &hwnd };
	call("Activate", 1, args);
	return xplatui != NULL;
}
