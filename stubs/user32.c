/*
 * Windows の user32.dll のスタンドイン（Mono 用）。
 * ControlUtil.SelectAll が呼ぶ SendMessage(LB_SETSEL) だけを実装する。
 * 渡されたハンドルの Windows Forms の ListBox を Control.FromHandle で探し、
 * その ListBox 自身の SetSelected を Mono の埋め込み API で呼ぶ:
 * wParam 1 で選択、0 で解除、lParam は項目番号（-1 で全項目）。
 * ほかのメッセージは何もせず 0 を返す。
 * ビルド: gcc -shared -fPIC $(pkg-config --cflags mono-2) -o libUser32.so user32.c
 * （mono の実行ファイルが公開している関数を使うため、libmono はリンクしない）
 */
#include <stdint.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/class.h>
#include <mono/metadata/image.h>
#include <mono/metadata/object.h>

#define LB_SETSEL 0x185
#define LB_ERR (-1)

/* クラスとその親クラスからメソッドを探す */
static MonoMethod *find_method(MonoClass *klass, const char *name, int param_count)
{
    for (; klass != NULL; klass = mono_class_get_parent(klass)) {
        MonoMethod *method = mono_class_get_method_from_name(klass, name, param_count);
        if (method != NULL) {
            return method;
        }
    }
    return NULL;
}

/* インスタンスメソッドを呼ぶ（例外が出たら NULL） */
static MonoObject *call(MonoObject *obj, const char *name, int param_count, void **args, int *failed)
{
    MonoObject *exc = NULL;
    MonoMethod *method = find_method(mono_object_get_class(obj), name, param_count);
    MonoObject *result;
    if (method == NULL) {
        *failed = 1;
        return NULL;
    }
    result = mono_runtime_invoke(method, obj, args, &exc);
    if (exc != NULL) {
        *failed = 1;
        return NULL;
    }
    return result;
}

int SendMessage(intptr_t hWnd, int msg, int wParam, int lParam)
{
    MonoImage *forms;
    MonoClass *control;
    MonoMethod *from_handle;
    MonoObject *list_box, *items, *exc = NULL, *count_obj;
    void *args[2];
    mono_bool selected = wParam != 0;
    int failed = 0, first, last, i;

    if (msg != LB_SETSEL) {
        return 0;
    }

    /* Control.FromHandle(hWnd) でリストボックスを得る */
    forms = mono_image_loaded("System.Windows.Forms");
    control = forms ? mono_class_from_name(forms, "System.Windows.Forms", "Control") : NULL;
    from_handle = control ? mono_class_get_method_from_name(control, "FromHandle", 1) : NULL;
    if (from_handle == NULL) {
        return LB_ERR;
    }
    args[0] = &hWnd;
    list_box = mono_runtime_invoke(from_handle, NULL, args, &exc);
    if (exc != NULL || list_box == NULL) {
        return LB_ERR;
    }

    /* 対象の項目範囲（-1 なら全項目） */
    first = last = lParam;
    if (lParam == -1) {
        items = call(list_box, "get_Items", 0, NULL, &failed);
        count_obj = failed ? NULL : call(items, "get_Count", 0, NULL, &failed);
        if (failed) {
            return LB_ERR;
        }
        first = 0;
        last = *(int *)mono_object_unbox(count_obj) - 1;
    }

    for (i = first; i <= last; i++) {
        args[0] = &i;
        args[1] = &selected;
        call(list_box, "SetSelected", 2, args, &failed);
        if (failed) {
            return LB_ERR;
        }
    }
    return 0;
}
