/*
 * Loads a compiled game assembly and the assemblies it references by reflection, then collects the
 * type names that the three binder sources pass to Lua_X.reg(. For each resolved name without a
 * generated file, it emits C# source that registers the type's public declared members with SLua.
 * Names are processed in binder order, and every resolved type goes into _RegisteredTypes whether
 * or not a file is written, so ClassWrapper can link a type to its nearest ancestor handled
 * earlier. Callback and Accessors append each member's function to one builder and its addMember
 * line to a second, which becomes the body of reg.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace LuaWrapGen
{
    /// <summary>
    /// Writes, for every Lua_X.reg that the binders call and that has no Lua_X.cs yet, a wrapper in
    /// the shape of the existing ones: one callback per member, statics ending in _s, properties and
    /// fields as get_/set_ pairs, enums as getEnumTable tables, the base type linked when it is
    /// registered earlier. Usage: LuaWrapGen.exe path/to/Assembly-CSharp.dll path/to/002_AlraRio/src
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Types resolved so far, in binder order. Only these can be passed as the base type in
        /// createTypeMetatable.
        /// </summary>
        private static readonly HashSet<Type> _RegisteredTypes = new HashSet<Type>();

        public static int Main(string[] args)
        {
            // Dependencies are looked up by simple name in the game assembly's own folder. If the
            // file is missing, the resolver returns null and that load fails.
            var dir = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var file = Path.Combine(dir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            var game = Assembly.LoadFrom(args[0]);
            var src = args[1];
            // Assemblies that fail to load are dropped. From a partly loadable assembly only the
            // loaded types remain, and only public and nested public types are kept.
            var types = game.GetReferencedAssemblies().Select(SafeLoad).Where(a => a != null)
                .Concat(new[] { game }).SelectMany(SafeTypes).Where(t => t.IsPublic || t.IsNestedPublic).ToList();
            var names = new List<string>();
            // Binder files are scanned in this order, and matches in source order, which decides
            // which types count as registered earlier.
            foreach (var binder in new[] { "SLua/BindUnity.cs", "SLua/BindCustom.cs", "BindManual.cs" })
            {
                // A call such as Lua_UnityEngine_Vector3.reg( yields UnityEngine_Vector3. A name
                // listed twice is processed twice, but the file check means it is written only
                // once.
                foreach (Match m in Regex.Matches(File.ReadAllText(Path.Combine(src, binder)), @"\bLua_(\w+)\.reg\("))
                {
                    names.Add(m.Groups[1].Value);
                }
            }
            int written = 0;
            foreach (var name in names)
            {
                var type = Resolve(types, name);
                if (type == null)
                {
                    Console.Error.WriteLine("no type for Lua_" + name);
                    continue;
                }
                var path = Path.Combine(src, "Lua_" + name + ".cs");
                // An existing file is never overwritten and is not counted in written.
                if (!File.Exists(path))
                {
                    File.WriteAllText(path, type.IsEnum ? EnumWrapper(name, type) : ClassWrapper(name, type));
                    written++;
                }
                // The type is recorded even when its file was skipped, so wrappers written later
                // can still use it as their base.
                _RegisteredTypes.Add(type);
            }
            Console.WriteLine("wrote " + written + " wrappers");
            // The exit code is 0 even when some names had no type.
            return 0;
        }

        private static Assembly SafeLoad(AssemblyName n)
        {
            // A referenced assembly that cannot be loaded yields null, and the caller filters it
            // out.
            try { return Assembly.Load(n); } catch { return null; }
        }

        private static IEnumerable<Type> SafeTypes(Assembly a)
        {
            // GetTypes throws when some types fail to load. The exception's Types array holds the
            // loaded types, with nulls in place of the rest.
            try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        /// <summary>Lua_A_B_C names the type A.B.C, A.B+C ... or, failing that, a type named C in a namespace starting with A.</summary>
        private static Type Resolve(List<Type> types, string name)
        {
            // Both separators are flattened, so UnityEngine.UI.Text becomes UnityEngine_UI_Text
            // and a nested Outer+Inner becomes Outer_Inner.
            var exact = types.FirstOrDefault(t => t.FullName.Replace('.', '_').Replace('+', '_') == name);
            if (exact != null)
            {
                return exact;
            }
            // The fallback for Foo_Bar_Baz takes the first non-nested type named Baz whose
            // namespace's first segment is Foo. Middle parts are not checked.
            var parts = name.Split('_');
            if (parts.Length == 1)
            {
                // A name with no underscore takes the first non-nested type with that exact name,
                // in any namespace.
                return types.FirstOrDefault(t => t.Name == name && !t.IsNested);
            }
            return types.FirstOrDefault(t => t.Name == parts[parts.Length - 1] && !t.IsNested
                && (t.Namespace ?? "").Split('.')[0] == parts[0]);
        }

        private static string TypeName(Type t)
        {
            if (t == typeof(void)) return "void";
            if (t.IsArray) return TypeName(t.GetElementType()) + "[]";
            if (t.IsGenericType)
            {
                // A generic definition's FullName ends in a backtick and arity, as in
                // System.Collections.Generic.List`1. Those are cut before the arguments are
                // appended, so List<int> becomes System.Collections.Generic.List<System.Int32>.
                var def = t.GetGenericTypeDefinition().FullName;
                def = def.Substring(0, def.IndexOf('`'));
                return def.Replace('+', '.') + "<" + string.Join(",", t.GetGenericArguments().Select(TypeName)) + ">";
            }
            // FullName writes nested types with +, while C# source needs a dot.
            return t.FullName.Replace('+', '.');
        }

        private static string LuaName(Type t)
        {
            // The Lua-side name is the full name with + turned into a dot, without TypeName's
            // generic rewriting.
            return t.FullName.Replace('+', '.');
        }

        /// <summary>The engine stand-in's own input and network setters, which the start uses and Unity has not.</summary>
        private static readonly HashSet<string> _HostOnly = new HashSet<string>
        {
            "UnityEngine.Input.SetKey", "UnityEngine.Input.PressKey",
            "UnityEngine.Input.SetMouse", "UnityEngine.Input.SetMousePosition",
            "UnityEngine.Input.ClearTouches",
        };

        /// <summary>The operators the SLua layer turns into metamethods, with their C# symbols.</summary>
        private static readonly Dictionary<string, string> _Operators = new Dictionary<string, string>
        {
            { "op_Addition", "+" }, { "op_Subtraction", "-" }, { "op_Multiply", "*" }, { "op_Division", "/" },
            { "op_Equality", "==" }, { "op_UnaryNegation", "-" }, { "op_LessThan", "<" }, { "op_LessThanOrEqual", "<=" },
        };

        private static bool Hidden(MemberInfo m)
        {
            // Host-only members are matched by declaring type and name, so every overload is
            // hidden. Attributes are matched by simple type name, so one with that name from any
            // assembly hides the member. Inherited attributes are not consulted.
            return _HostOnly.Contains(m.DeclaringType.FullName + "." + m.Name) || m.GetCustomAttributes(false).Any(a => a.GetType().Name == "DoNotToLuaAttribute" || a.GetType().Name == "ObsoleteAttribute");
        }

        private static bool Usable(Type t)
        {
            // By-ref, pointer and open generic types, IntPtr and delegates are never exposed.
            if (t.IsByRef || t.IsPointer || t.IsGenericParameter || t.ContainsGenericParameters) return false;
            if (t == typeof(IntPtr)) return false;
            if (typeof(Delegate).IsAssignableFrom(t)) return false;
            // Arrays are judged by their element type, and closed generics by their type
            // arguments.
            if (t.IsArray) return Usable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericArguments().Any(a => !Usable(a))) return false;
            // Because && binds tighter, this reads IsPublic || (IsNestedPublic && declaring type
            // usable) || IsGenericType. A closed generic that gets this far has only usable
            // arguments.
            return t.IsPublic || t.IsNestedPublic && Usable(t.DeclaringType) || t.IsGenericType;
        }

        private static bool Usable(MethodBase m)
        {
            // By-ref parameters, out included, rule a method out. Constructors skip the return
            // check because they are not MethodInfo.
            return !m.IsGenericMethodDefinition && !Hidden(m) && m.GetParameters().All(p => Usable(p.ParameterType) && !p.IsOut)
                && (!(m is MethodInfo) || ((MethodInfo)m).ReturnType == typeof(void) || Usable(((MethodInfo)m).ReturnType));
        }

        private static bool IsRaw(MethodInfo m)
        {
            var ps = m.GetParameters();
            // Matches int M(IntPtr), which takes the Lua state itself. Such methods fail Usable
            // because of IntPtr, so ClassWrapper admits them separately.
            return ps.Length == 1 && ps[0].ParameterType == typeof(IntPtr) && m.ReturnType == typeof(int);
        }

        /// <summary>
        /// For enum N.E with member A, the body is getEnumTable(l,"N.E"), then
        /// addMember(l,(int)N.E.A,"A") for each member, then a single lua_pop.
        /// </summary>
        private static string EnumWrapper(string name, Type type)
        {
            var sb = new StringBuilder();
            sb.Append("public class Lua_").Append(name).Append(" : SLua.LuaObject\n{\n");
            sb.Append("\tstatic public void reg(System.IntPtr l)\n\t{\n");
            sb.Append("\t\tSLua.LuaObject.getEnumTable(l,\"").Append(LuaName(type)).Append("\");\n");
            // An enum's public static fields are exactly its named values.
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                sb.Append("\t\tSLua.LuaObject.addMember(l,(int)").Append(TypeName(type)).Append('.').Append(f.Name)
                    .Append(",\"").Append(f.Name).Append("\");\n");
            }
            sb.Append("\t\tLuaInterface.LuaDLL.lua_pop(l,1);\n\t}\n}\n");
            return sb.ToString();
        }

        private static string ClassWrapper(string name, Type type)
        {
            var sb = new StringBuilder();
            var reg = new StringBuilder();
            var tn = TypeName(type);
            sb.Append("using System;\nusing SLua;\nusing LuaInterface;\n");
            sb.Append("public class Lua_").Append(name).Append(" : LuaObject\n{\n");
            // DeclaredOnly leaves inherited members to the wrappers of the base types.
            const BindingFlags Flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            // Components and abstract types get no Lua constructor. UnityEngine.Component itself
            // is not counted as a component here.
            bool isComponent = type.FullName != "UnityEngine.Component" && IsA(type, "UnityEngine.Component");
            var ctors = type.IsAbstract || isComponent ? new ConstructorInfo[0]
                : type.GetConstructors().Where(Usable).ToArray();
            // Stays the literal null in the generated createTypeMetatable call when no constructor
            // callback is emitted.
            string ctor = "null";
            // A struct with no usable constructor still gets one, emitted by Callback's
            // null-overloads branch as new T().
            if (ctors.Length > 0 || type.IsValueType)
            {
                ctor = "constructor";
                Callback(sb, "constructor", ctors.Length > 0 ? ctors.Cast<MethodBase>().ToList() : null, type, false);
            }
            // Special-name methods such as accessors are dropped, except the operators listed in
            // _Operators. Non-operator statics get _s, so an instance Foo and a static Foo become
            // separate callbacks Foo and Foo_s. Groups are sorted ordinally.
            var methods = type.GetMethods(Flags).Where(m => (!m.IsSpecialName || _Operators.ContainsKey(m.Name)) && Usable(m) || IsRaw(m) && !Hidden(m))
                .GroupBy(m => m.Name + (m.IsStatic && !_Operators.ContainsKey(m.Name) ? "_s" : "")).OrderBy(g => g.Key, StringComparer.Ordinal);
            foreach (var g in methods)
            {
                var list = g.Cast<MethodBase>().ToList();
                // When a name has both raw and typed overloads, only the first raw one is kept and
                // called straight through.
                if (list.Count > 1 && list.Any(m => IsRaw((MethodInfo)m)))
                {
                    list = list.Where(m => IsRaw((MethodInfo)m)).Take(1).ToList();
                }
                Callback(sb, g.Key, list, type, list[0].IsStatic);
                // The generated callback method is passed to addMember by its name, which is the
                // group key.
                reg.Append("\t\taddMember(l,").Append(g.Key).Append(");\n");
            }
            // Indexers are skipped.
            var props = type.GetProperties(Flags).Where(p => p.GetIndexParameters().Length == 0 && !Hidden(p) && Usable(p.PropertyType));
            foreach (var p in props.OrderBy(p => p.Name, StringComparer.Ordinal))
            {
                var get = p.GetGetMethod();
                var set = p.GetSetMethod();
                // A property is static when its public getter is static, or its setter when there
                // is no public getter.
                bool isStatic = (get ?? set).IsStatic;
                Accessors(sb, reg, type, p.Name, p.PropertyType, isStatic, get != null, set != null);
            }
            foreach (var f in type.GetFields(Flags).Where(f => !Hidden(f) && Usable(f.FieldType)).OrderBy(f => f.Name, StringComparer.Ordinal))
            {
                // Readonly and const fields get a getter only.
                Accessors(sb, reg, type, f.Name, f.FieldType, f.IsStatic, true, !f.IsInitOnly && !f.IsLiteral);
            }
            sb.Append("\tpublic static void reg(IntPtr l)\n\t{\n");
            sb.Append("\t\tgetTypeTable(l,\"").Append(LuaName(type)).Append("\");\n");
            sb.Append(reg);
            var parent = type.BaseType;
            // Walks up past unregistered classes to the nearest one recorded so far. For C : B : A
            // with only A recorded, that is A; with none recorded, parent ends as null and no base
            // is passed.
            while (parent != null && !_RegisteredTypes.Contains(parent))
            {
                parent = parent.BaseType;
            }
            // The output reads createTypeMetatable(l,constructor, typeof(N.T),typeof(N.Base)), or
            // ends at typeof(N.T) when there is no base.
            sb.Append("\t\tcreateTypeMetatable(l,").Append(ctor).Append(", typeof(").Append(tn).Append(")");
            if (parent != null)
            {
                sb.Append(",typeof(").Append(TypeName(parent)).Append(")");
            }
            sb.Append(");\n\t}\n}\n");
            return sb.ToString();
        }

        private static bool IsA(Type t, string fullName)
        {
            // Compares full names up the base chain, starting with the type itself.
            for (; t != null; t = t.BaseType)
            {
                if (t.FullName == fullName) return true;
            }
            return false;
        }

        private static void Open(StringBuilder sb, string name)
        {
            // Every callback gets the MonoPInvokeCallback attribute for LuaCSFunction and the
            // signature int name(IntPtr l).
            sb.Append("\t[MonoPInvokeCallback(typeof(LuaCSFunction))]\n");
            sb.Append("\tstatic public int ").Append(name).Append("(IntPtr l)\n\t{\n\t\ttry\n\t\t{\n");
        }

        private static void Close(StringBuilder sb)
        {
            // Any exception becomes a Lua error carrying the exception's text, followed by return
            // 0.
            sb.Append("\t\t}\n\t\tcatch (Exception e)\n\t\t{\n\t\t\tLuaDLL.luaL_error(l, e.ToString());\n\t\t\treturn 0;\n\t\t}\n\t}\n");
        }

        private static void Check(StringBuilder sb, string indent, Type t, string var, int index)
        {
            sb.Append(indent).Append(TypeName(t)).Append(' ').Append(var).Append(";\n");
            // Enums are read with checkEnum and everything else with checkType, into the local
            // declared on the line before.
            sb.Append(indent).Append(t.IsEnum ? "checkEnum" : "checkType").Append("(l,").Append(index).Append(",out ").Append(var).Append(");\n");
        }

        /// <summary>
        /// Emits one callback in one of three forms: new T() when overloads is null, a pass-through
        /// for a single raw method, or typed calls, with a matchType if/else-if chain when there
        /// are several overloads. Arguments start at stack index 1 for statics and at 2 for
        /// instance methods, whose self is at 1.
        /// </summary>
        private static void Callback(StringBuilder sb, string name, List<MethodBase> overloads, Type type, bool isStatic)
        {
            Open(sb, name);
            if (overloads == null)
            {
                sb.Append("\t\t\t").Append(TypeName(type)).Append(" o=new ").Append(TypeName(type)).Append("();\n");
                sb.Append("\t\t\tpushValue(l,o);\n\t\t\treturn 1;\n");
                Close(sb);
                return;
            }
            if (overloads.Count == 1 && overloads[0] is MethodInfo && IsRaw((MethodInfo)overloads[0]))
            {
                if (!isStatic)
                {
                    sb.Append("\t\t\t").Append(TypeName(type)).Append(" self=(").Append(TypeName(type)).Append(")checkSelf(l);\n");
                }
                // The raw method gets l and returns its own count of Lua results.
                sb.Append("\t\t\treturn ").Append(isStatic ? TypeName(type) : "self").Append('.').Append(overloads[0].Name).Append("(l);\n");
                Close(sb);
                return;
            }
            // Constructor calls arrive as ClassTable(...): the class table is at index 1.
            int from = isStatic && !(overloads[0] is ConstructorInfo) ? 1 : 2;
            string indent = "\t\t\t";
            if (overloads.Count > 1)
            {
                // argc is read once and shared by every matchType test.
                sb.Append(indent).Append("int argc=LuaDLL.lua_gettop(l);\n");
            }
            bool first = true;
            // Overloads are tested from most parameters to fewest. The first match returns, and if
            // none matches, control falls through to the error emitted after the loop.
            foreach (var m in overloads.OrderByDescending(m => m.GetParameters().Length))
            {
                var ps = m.GetParameters();
                if (overloads.Count > 1)
                {
                    // For an instance method taking (int, string), this emits
                    // if(matchType(l,argc,2,typeof(System.Int32),typeof(System.String))).
                    sb.Append("\t\t\t").Append(first ? "if" : "else if").Append("(matchType(l,argc,").Append(from);
                    foreach (var p in ps)
                    {
                        sb.Append(",typeof(").Append(TypeName(p.ParameterType)).Append(")");
                    }
                    sb.Append("))\n\t\t\t{\n");
                    indent = "\t\t\t\t";
                    first = false;
                }
                string call;
                if (m is ConstructorInfo)
                {
                    call = "new " + TypeName(type);
                }
                else if (m.IsStatic)
                {
                    call = TypeName(type) + "." + m.Name;
                }
                else
                {
                    // Each branch reads self itself, since only one branch runs.
                    sb.Append(indent).Append(TypeName(type)).Append(" self=(").Append(TypeName(type)).Append(")checkSelf(l);\n");
                    call = "self." + m.Name;
                }
                for (int i = 0; i < ps.Length; i++)
                {
                    // Parameter i goes into local a(i+1) from stack index i + from.
                    Check(sb, indent, ps[i].ParameterType, "a" + (i + 1), i + from);
                }
                var args = string.Join(",", Enumerable.Range(1, ps.Length).Select(i => "a" + i));
                string symbol;
                if (_Operators.TryGetValue(m.Name, out symbol))
                {
                    // For unary operators, call - with args a1 gives -(a1). For binary ones, call
                    // a1+ with args a2 gives a1+(a2).
                    call = ps.Length == 1 ? symbol : "a1" + symbol;
                    args = ps.Length == 1 ? "a1" : "a2";
                }
                // A constructor's result is the new object, so ret is the type itself and a
                // constructor always pushes one value.
                var ret = m is MethodInfo ? ((MethodInfo)m).ReturnType : type;
                if (ret == typeof(void))
                {
                    sb.Append(indent).Append(call).Append('(').Append(args).Append(");\n");
                    sb.Append(indent).Append("return 0;\n");
                }
                else
                {
                    sb.Append(indent).Append("var ret=").Append(call).Append('(').Append(args).Append(");\n");
                    // Enum results are pushed as their int value.
                    sb.Append(indent).Append(ret.IsEnum ? "pushEnum(l,(int)ret);\n" : "pushValue(l,ret);\n");
                    sb.Append(indent).Append("return 1;\n");
                }
                if (overloads.Count > 1)
                {
                    sb.Append("\t\t\t}\n");
                }
            }
            if (overloads.Count > 1)
            {
                // Reached only when no matchType test succeeded.
                sb.Append("\t\t\tLuaDLL.luaL_error(l,\"No matched override function to call\");\n\t\t\treturn 0;\n");
            }
            Close(sb);
        }

        private static void Accessors(StringBuilder sb, StringBuilder reg, Type type, string name, Type valueType, bool isStatic, bool canGet, bool canSet)
        {
            // For an instance member of a struct, self is an unboxed copy and assigning to it
            // would not reach the stored value, so no setter is emitted.
            canSet &= isStatic || !type.IsValueType;
            string target = isStatic ? TypeName(type) : "self";
            string self = "\t\t\t" + TypeName(type) + " self=(" + TypeName(type) + ")checkSelf(l);\n";
            if (canGet)
            {
                Open(sb, "get_" + name);
                if (!isStatic) sb.Append(self);
                // For an instance property Name this emits pushValue(l,self.Name);, or
                // pushEnum(l,(int)self.Name); when the type is an enum.
                sb.Append("\t\t\t").Append(valueType.IsEnum ? "pushEnum(l,(int)" : "pushValue(l,").Append(target).Append('.').Append(name).Append(");\n");
                sb.Append("\t\t\treturn 1;\n");
                Close(sb);
            }
            if (canSet)
            {
                Open(sb, "set_" + name);
                if (!isStatic) sb.Append(self);
                Check(sb, "\t\t\t", valueType, "v", 2); // a static setter too gets (class table, value)
                sb.Append("\t\t\t").Append(target).Append('.').Append(name).Append("=v;\n");
                sb.Append("\t\t\treturn 0;\n");
                Close(sb);
            }
            // For a read-only instance property this emits
            // addMember(l,"Count",get_Count,null,true). The last argument is true for instance
            // members.
            reg.Append("\t\taddMember(l,\"").Append(name).Append("\",").Append(canGet ? "get_" + name : "null").Append(',')
                .Append(canSet ? "set_" + name : "null").Append(',').Append(isStatic ? "false" : "true").Append(");\n");
        }
    }
}
