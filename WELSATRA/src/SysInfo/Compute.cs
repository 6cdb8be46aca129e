/*
 * Compiles caller-supplied C# method text into an in-memory class named Formula, referencing
 * System.dll, and keeps one instance of it. Eval must succeed before RunEval, which invokes a
 * method of that instance by name. If Eval fails, the instance from the last successful Eval is
 * kept.
 */
using System.CodeDom.Compiler;
using System.Reflection;
using Microsoft.CSharp;

namespace WELSATRA.SysInfo
{
    /// <summary>
    /// 计算公式：运行时编译公式方法并调用
    /// </summary>
    public class Compute
    {
        object formula;

        /// <summary>
        /// 编译给定的方法，有错误时返回 false
        /// </summary>
        public bool Eval(string methods)
        {
            // The method text is placed inside the class body, so it must consist of complete
            // member declarations.
            string source = "using System;\npublic class Formula\n{\n" + methods + "}\n";
            CompilerParameters param = new CompilerParameters();
            param.GenerateInMemory = true;
            param.ReferencedAssemblies.Add("System.dll");
            CompilerResults result = new CSharpCodeProvider().CompileAssemblyFromSource(param, source);
            if (result.Errors.HasErrors) return false;
            formula = result.CompiledAssembly.CreateInstance("Formula");
            return true;
        }

        /// <summary>
        /// 调用已编译的公式方法
        /// </summary>
        public object RunEval(string name, params string[] values)
        {
            // Arguments are passed as strings, so the target method's parameters must match them
            // in count and accept strings.
            return formula.GetType().InvokeMember(name, BindingFlags.InvokeMethod, null, formula, values);
        }
    }
}
