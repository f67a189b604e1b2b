namespace TypEngine
{
    using System.Linq;
    using System.Reflection;

    /// <summary>
    /// Provides extension methods for System.Type.
    /// </summary>
    public static class TypeExtensions
    {
        /// <summary>
        /// Determines whether the Type is assignable to the otherType.
        /// </summary>
        /// <param name="type">Type to check.</param>
        /// <param name="otherType">Other type.</param>
        /// <returns>
        /// <c>true</c> if the type is assignable to otherType; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsAssignableTo(this System.Type type, System.Type otherType)
        {
            var ti = type.GetTypeInfo();
            var oi = otherType.GetTypeInfo();

            if (oi.IsGenericTypeDefinition)
            {
                if (ti.IsGenericTypeDefinition)
                {
                    // Two open definitions count as assignable only when they are the same
                    // definition, so List<> to IEnumerable<> gives false.
                    return ti.Equals(oi);
                }

                return ti.IsAssignableToGenericTypeDefinition(oi);
            }
            else
            {
                return oi.IsAssignableFrom(ti);
            }
        }

        /// <summary>
        /// Determines whether the type of the object is assignable to TTarget.
        /// </summary>
        /// <typeparam name="TTarget">Other type.</typeparam>
        /// <returns>
        /// <c>true</c> if the type of the object is assignable to TTarget; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsAssignableTo<TTarget>(this object o)
        {
            // o must not be null, since GetType on null throws.
            return o.GetType().IsAssignableTo(typeof(TTarget));
        }

        private static bool IsAssignableToGenericTypeDefinition(this TypeInfo typeInfo, TypeInfo genericTypeInfo)
        {
            var interfaceTypes = typeInfo.ImplementedInterfaces.Select((type) => type.GetTypeInfo());

            foreach (var it in interfaceTypes)
            {
                // ImplementedInterfaces also lists interfaces inherited from base types, so an
                // interface match here covers the whole hierarchy.
                if (it.IsGenericType && it.GetGenericTypeDefinition().GetTypeInfo().Equals(genericTypeInfo))
                {
                    return true;
                }
            }

            // The type itself may be a construction of the definition, such as List<int> against
            // List<>.
            if (typeInfo.IsGenericType && typeInfo.GetGenericTypeDefinition().GetTypeInfo().Equals(genericTypeInfo))
            {
                return true;
            }

            TypeInfo baseTypeInfo = typeInfo.BaseType?.GetTypeInfo();
            // Object, interfaces and generic parameters without a class constraint have no base
            // type, which ends the recursion.
            if (baseTypeInfo == null)
            {
                return false;
            }

            return baseTypeInfo.IsAssignableToGenericTypeDefinition(genericTypeInfo);
        }
    }
}
