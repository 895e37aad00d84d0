using System;

namespace Common
{
    /// <summary>
    /// Each delegate's parameter list is its whole contract; any method whose parameter types match
    /// in the same order can be assigned, whatever its name.
    /// </summary>
    public delegate void DVoidIntIntInt(int num1, int num2, int num3);
    public delegate void DVoidIntStr(int num, string str);
    public delegate void DVoidIntptrInt(IntPtr p, int num);
    public delegate void DVoidSS(string s1, string s2);
    public delegate void DVoidSSS(string s1, string s2, string s3);
    public delegate void DVoidSSSS(string s1, string s2, string s3, string s4);
    public delegate void DVoidStr(string str);
    public delegate void DVoidStrInt(string str, int num);
    public delegate void DVoidStrIntInt(string str, int num1, int num2);
    public delegate void DVoidStrIntStr(string str1, int num, string str2);
    public delegate void DvoidStrIntPtrInt(string str, IntPtr p, int num);
}
