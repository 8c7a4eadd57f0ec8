// Stand-in for the NVelocity template engine: the parsed template and how it renders.
// A reference looks its first name up in the context, then for each part:
//   .name       a Hashtable/dictionary key, a DataRow column, a public property (the exact name,
//               else the name in any case), a public field, or the object's string indexer;
//   .name(args) the public method of that name whose parameters take the arguments (numbers are
//               converted between numeric types).
// A database NULL (DBNull) counts as null. A reference that comes to null prints as written
// ($!name prints nothing). An exception thrown by a called member becomes a
// MethodInvocationException. #if takes null and false as false, anything else as true.
// #foreach goes through any list (a DataTable through its rows), with $velocityCount counting
// from 1.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using NVelocity.App;
using NVelocity.Context;
using NVelocity.Exception;

namespace NVelocity.Runtime
{
    internal sealed class RenderContext
    {
        public RenderContext(IContext context, VelocityEngine engine)
        {
            Context = context;
            Engine = engine;
        }

        public readonly IContext Context;
        public readonly VelocityEngine Engine;
    }

    internal abstract class Node
    {
        public abstract void Render(RenderContext rc, TextWriter writer);
    }

    internal sealed class Block : Node
    {
        public readonly List<Node> Nodes = new List<Node>();

        public void AddText(StringBuilder text)
        {
            if (text.Length > 0)
                Nodes.Add(new TextNode(text.ToString()));
            text.Length = 0;
        }

        public override void Render(RenderContext rc, TextWriter writer)
        {
            foreach (Node node in Nodes)
                node.Render(rc, writer);
        }
    }

    internal sealed class TextNode : Node
    {
        private readonly string text;

        public TextNode(string text)
        {
            this.text = text;
        }

        public override void Render(RenderContext rc, TextWriter writer)
        {
            writer.Write(text);
        }
    }

    internal sealed class RefNode : Node
    {
        private readonly Reference reference;

        public RefNode(Reference reference)
        {
            this.reference = reference;
        }

        public override void Render(RenderContext rc, TextWriter writer)
        {
            object value = reference.Evaluate(rc);
            if (value != null)
                writer.Write(Values.ToText(value));
            else if (!reference.Quiet)
                writer.Write(reference.Raw);
        }
    }

    internal sealed class SetNode : Node
    {
        private readonly string variable;
        private readonly Expr value;

        public SetNode(string variable, Expr value)
        {
            this.variable = variable;
            this.value = value;
        }

        public override void Render(RenderContext rc, TextWriter writer)
        {
            // Velocity leaves the variable as it was when the right side of #set comes to null;
            // this stub still passes that null to Put.
            rc.Context.Put(variable, value.Evaluate(rc));
        }
    }

    internal sealed class IfNode : Node
    {
        public readonly List<Expr> Conditions = new List<Expr>();
        public readonly List<Block> Bodies = new List<Block>();
        public Block Else;

        public override void Render(RenderContext rc, TextWriter writer)
        {
            for (int i = 0; i < Conditions.Count; i++)
            {
                if (Values.IsTrue(Conditions[i].Evaluate(rc)))
                {
                    Bodies[i].Render(rc, writer);
                    return;
                }
            }
            if (Else != null)
                Else.Render(rc, writer);
        }
    }

    internal sealed class ForeachNode : Node
    {
        private readonly string variable;
        private readonly Expr source;
        private readonly Block body;

        public ForeachNode(string variable, Expr source, Block body)
        {
            this.variable = variable;
            this.source = source;
            this.body = body;
        }

        public override void Render(RenderContext rc, TextWriter writer)
        {
            object value = source.Evaluate(rc);
            IEnumerable items = value is DataTable ? ((DataTable)value).Rows : value as IEnumerable;
            if (items == null)
                return;
            IContext ctx = rc.Context;
            object savedItem = ctx.Get(variable), savedCount = ctx.Get("velocityCount");
            int count = 0;
            foreach (object item in items)
            {
                count++;
                ctx.Put(variable, item);
                ctx.Put("velocityCount", count);
                body.Render(rc, writer);
            }
            ctx.Put(variable, savedItem);
            ctx.Put("velocityCount", savedCount);
        }
    }

    internal sealed class ParseNode : Node
    {
        private readonly Expr name;

        public ParseNode(Expr name)
        {
            this.name = name;
        }

        public override void Render(RenderContext rc, TextWriter writer)
        {
            object templateName = name.Evaluate(rc);
            if (templateName != null)
                rc.Engine.GetTemplate(templateName.ToString()).Merge(rc.Context, writer);
        }
    }

    internal sealed class Accessor
    {
        public readonly string Name;
        public readonly List<Expr> Arguments;

        public Accessor(string name, List<Expr> arguments)
        {
            Name = name;
            Arguments = arguments;
        }
    }

    internal abstract class Expr
    {
        public abstract object Evaluate(RenderContext rc);
    }

    internal sealed class Reference : Expr
    {
        public readonly string Root;
        public readonly bool Quiet;
        public readonly List<Accessor> Parts = new List<Accessor>();
        public string Raw;

        public Reference(string root, bool quiet)
        {
            Root = root;
            Quiet = quiet;
        }

        public override object Evaluate(RenderContext rc)
        {
            object current = Values.Clean(rc.Context.Get(Root));
            foreach (Accessor part in Parts)
            {
                if (current == null)
                    return null;
                if (part.Arguments != null)
                {
                    object[] args = new object[part.Arguments.Count];
                    for (int i = 0; i < args.Length; i++)
                        args[i] = part.Arguments[i].Evaluate(rc);
                    current = Introspector.Invoke(current, part.Name, args);
                }
                else
                {
                    current = Introspector.GetProperty(current, part.Name);
                }
                current = Values.Clean(current);
            }
            return current;
        }
    }

    internal sealed class LiteralExpr : Expr
    {
        private readonly object value;

        public LiteralExpr(object value)
        {
            this.value = value;
        }

        public override object Evaluate(RenderContext rc)
        {
            return value;
        }
    }

    internal sealed class BinaryExpr : Expr
    {
        private readonly string op;
        private readonly Expr left, right;

        public BinaryExpr(string op, Expr left, Expr right)
        {
            this.op = op;
            this.left = left;
            this.right = right;
        }

        public override object Evaluate(RenderContext rc)
        {
            // Only &&, == and != reach this node, and any op other than && and == is taken as !=.
            // Velocity also evaluates ||, !, <, <=, >, >= and arithmetic, which this stub lacks.
            if (op == "&&")
                return Values.IsTrue(left.Evaluate(rc)) && Values.IsTrue(right.Evaluate(rc));
            bool equal = Values.AreEqual(left.Evaluate(rc), right.Evaluate(rc));
            return op == "==" ? equal : !equal;
        }
    }

    internal static class Values
    {
        public static object Clean(object value)
        {
            return value is DBNull ? null : value;
        }

        public static bool IsTrue(object value)
        {
            return value is bool ? (bool)value : value != null;
        }

        public static string ToText(object value)
        {
            if (value is bool)
                return (bool)value ? "true" : "false";
            return value.ToString();
        }

        public static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is sbyte
                || value is uint || value is ulong || value is ushort || value is decimal || IsFloating(value);
        }

        private static bool IsFloating(object value)
        {
            return value is double || value is float;
        }

        public static bool AreEqual(object a, object b)
        {
            if (a == null || b == null)
                return a == null && b == null;
            if (IsNumber(a) && IsNumber(b))
            {
                if (IsFloating(a) || IsFloating(b))
                    return Convert.ToDouble(a) == Convert.ToDouble(b);
                return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            }
            if (a.GetType() == b.GetType())
                return a.Equals(b);
            return ToText(a) == ToText(b);
        }
    }

    internal static class Introspector
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.Instance;

        public static object GetProperty(object target, string name)
        {
            IDictionary dictionary = target as IDictionary;
            if (dictionary != null)
                return dictionary.Contains(name) ? dictionary[name] : null;
            DataRow row = target as DataRow;
            if (row != null && row.Table.Columns.Contains(name))
                return row[name];
            Type type = target.GetType();
            PropertyInfo property = FindProperty(type, name, StringComparison.Ordinal) ?? FindProperty(type, name, StringComparison.OrdinalIgnoreCase);
            try
            {
                if (property != null)
                    return property.GetValue(target, null);
                FieldInfo field = type.GetField(name, Members) ?? type.GetField(name, Members | BindingFlags.IgnoreCase);
                if (field != null)
                    return field.GetValue(target);
            }
            catch (TargetInvocationException ex)
            {
                throw Failure(type, name, ex.InnerException);
            }
            return Invoke(target, "get_Item", new object[] { name });
        }

        private static PropertyInfo FindProperty(Type type, string name, StringComparison comparison)
        {
            foreach (PropertyInfo property in type.GetProperties(Members))
            {
                if (string.Equals(property.Name, name, comparison) && property.CanRead && property.GetIndexParameters().Length == 0)
                    return property;
            }
            return null;
        }

        // The public method (instance or static) named name whose parameters best take args;
        // null when there is none.
        public static object Invoke(object target, string name, object[] args)
        {
            Type type = target.GetType();
            MethodInfo best = null;
            int bestScore = -1;
            foreach (StringComparison comparison in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
                {
                    if (!string.Equals(method.Name, name, comparison))
                        continue;
                    ParameterInfo[] parameters = method.GetParameters();
                    if (parameters.Length != args.Length)
                        continue;
                    int score = 0;
                    for (int i = 0; i < args.Length && score >= 0; i++)
                    {
                        int s = Fit(args[i], parameters[i].ParameterType);
                        score = s < 0 ? -1 : score + s;
                    }
                    if (score > bestScore)
                    {
                        best = method;
                        bestScore = score;
                    }
                }
                if (best != null)
                    break;
            }
            if (best == null)
                return null;
            ParameterInfo[] ps = best.GetParameters();
            object[] converted = new object[args.Length];
            for (int i = 0; i < args.Length; i++)
                converted[i] = ConvertArgument(args[i], ps[i].ParameterType);
            try
            {
                return best.Invoke(best.IsStatic ? null : target, converted);
            }
            catch (TargetInvocationException ex)
            {
                throw Failure(type, name, ex.InnerException);
            }
        }

        private static MethodInvocationException Failure(Type type, string member, System.Exception inner)
        {
            return new MethodInvocationException("Invocation of method '" + member + "' in " + type.FullName + " threw exception " + inner.GetType().FullName + ": " + inner.Message, inner);
        }

        // How well an argument suits a parameter type: -1 not at all, higher is closer.
        private static int Fit(object arg, Type parameterType)
        {
            Type target = Nullable.GetUnderlyingType(parameterType) ?? parameterType;
            if (arg == null)
                return !parameterType.IsValueType || target != parameterType ? 1 : -1;
            Type argType = arg.GetType();
            if (argType == target)
                return 4;
            if (target.IsAssignableFrom(argType))
                return target == typeof(object) ? 2 : 3;
            if (Values.IsNumber(arg) && IsNumericType(target))
                return 1;
            return -1;
        }

        private static bool IsNumericType(Type type)
        {
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64: case TypeCode.UInt64:
                case TypeCode.Single: case TypeCode.Double: case TypeCode.Decimal:
                    return !type.IsEnum;
            }
            return false;
        }

        private static object ConvertArgument(object arg, Type parameterType)
        {
            if (arg == null)
                return null;
            Type target = Nullable.GetUnderlyingType(parameterType) ?? parameterType;
            if (target.IsInstanceOfType(arg))
                return arg;
            return System.Convert.ChangeType(arg, target, CultureInfo.InvariantCulture);
        }
    }
}
