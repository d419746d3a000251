/*
 * A one-string callback; FileUtil passes it the written config's name.
 */
namespace CommLib
{
    public delegate void CallBack_Void_S(string s);
}
