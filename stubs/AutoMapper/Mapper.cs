// Stand-in for the old static AutoMapper API (4.x and before), which NuGet no longer serves.
// Written from this project's callers: only the members they call. Same-named plain-data
// properties are copied by convention; ForMember configures MapFrom or Ignore.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace AutoMapper
{
    public interface IMemberConfigurationExpression<TSource>
    {
        void MapFrom<TMember>(Func<TSource, TMember> sourceMember);
        void Ignore();
    }

    public interface IMappingExpression<TSource, TDestination>
    {
        IMappingExpression<TSource, TDestination> ForMember(Expression<Func<TDestination, object>> destinationMember,
            Action<IMemberConfigurationExpression<TSource>> memberOptions);
    }

    public static class Mapper
    {
        private static readonly Dictionary<Tuple<Type, Type>, TypeMap> Maps = new Dictionary<Tuple<Type, Type>, TypeMap>();

        /// <summary>
        /// Registers the map for the pair, replacing an earlier one.
        /// </summary>
        public static IMappingExpression<TSource, TDestination> CreateMap<TSource, TDestination>()
        {
            var map = new TypeMap<TSource, TDestination>();
            lock (Maps) Maps[Tuple.Create(typeof(TSource), typeof(TDestination))] = map;
            return map;
        }

        public static TDestination Map<TSource, TDestination>(TSource source)
        {
            return (TDestination)Map(source, null, typeof(TSource), typeof(TDestination));
        }

        /// <summary>
        /// Maps onto the given destination, or onto a new one when it is null.
        /// </summary>
        public static TDestination Map<TSource, TDestination>(TSource source, TDestination destination)
        {
            return (TDestination)Map(source, destination, typeof(TSource), typeof(TDestination));
        }

        private static object Map(object source, object destination, Type sourceType, Type destinationType)
        {
            if (source == null) return destination;
            Type sourceItem = ItemType(sourceType), destinationItem = ItemType(destinationType);
            if (sourceItem != null && destinationItem != null)
            {
                // Collections always map to a new List, and any destination passed in is ignored.
                // AutoMapper builds the destination's own collection type, such as an array.
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(destinationItem));
                foreach (object item in (IEnumerable)source)
                    list.Add(Map(item, null, sourceItem, destinationItem));
                return list;
            }
            TypeMap map;
            lock (Maps) Maps.TryGetValue(Tuple.Create(sourceType, destinationType), out map);
            if (map == null)
                throw new InvalidOperationException("Missing map from " + sourceType.Name + " to " + destinationType.Name + ". Create it with Mapper.CreateMap.");
            return map.Apply(source, destination ?? Activator.CreateInstance(destinationType));
        }

        private static Type ItemType(Type type)
        {
            if (type == typeof(string)) return null;
            Type enumerable = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? type : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            return enumerable == null ? null : enumerable.GetGenericArguments()[0];
        }

        internal static bool IsPlainData(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsValueType || type == typeof(string);
        }

        /// <summary>
        /// Converts between Nullable and its underlying type, and between enums and numbers.
        /// </summary>
        internal static object Convert(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null) return target.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value)) return value;
            if (target.IsEnum) return Enum.ToObject(target, value);
            return System.Convert.ChangeType(value, target);
        }
    }

    internal abstract class TypeMap
    {
        internal abstract object Apply(object source, object destination);
    }

    internal class TypeMap<TSource, TDestination> : TypeMap, IMappingExpression<TSource, TDestination>
    {
        private readonly Dictionary<string, MemberOptions> _members = new Dictionary<string, MemberOptions>();

        public IMappingExpression<TSource, TDestination> ForMember(Expression<Func<TDestination, object>> destinationMember,
            Action<IMemberConfigurationExpression<TSource>> memberOptions)
        {
            Expression body = destinationMember.Body;
            if (body is UnaryExpression) body = ((UnaryExpression)body).Operand;
            var options = new MemberOptions();
            memberOptions(options);
            _members[((MemberExpression)body).Member.Name] = options;
            return this;
        }

        internal override object Apply(object source, object destination)
        {
            foreach (PropertyInfo property in typeof(TDestination).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanWrite || property.GetIndexParameters().Length > 0) continue;
                MemberOptions options;
                object value;
                if (_members.TryGetValue(property.Name, out options))
                {
                    if (options.Ignored) continue;
                    value = options.Resolve((TSource)source);
                }
                else
                {
                    PropertyInfo from = typeof(TSource).GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance);
                    // Same-named properties are copied only when both are value types or strings.
                    // AutoMapper also assigns other same-named properties and flattens names such
                    // as CustomerName from Customer.Name; this stub skips both.
                    if (from == null || !from.CanRead || !Mapper.IsPlainData(property.PropertyType) || !Mapper.IsPlainData(from.PropertyType)) continue;
                    value = from.GetValue(source, null);
                }
                property.SetValue(destination, Mapper.Convert(value, property.PropertyType), null);
            }
            return destination;
        }

        private class MemberOptions : IMemberConfigurationExpression<TSource>
        {
            internal bool Ignored;
            internal Func<TSource, object> Resolve;

            public void MapFrom<TMember>(Func<TSource, TMember> sourceMember)
            {
                Resolve = src =>
                {
                    try { return sourceMember(src); }
                    catch (NullReferenceException) { return null; }
                };
            }

            public void Ignore() { Ignored = true; }
        }
    }
}
