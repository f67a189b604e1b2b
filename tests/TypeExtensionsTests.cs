namespace TypEngine.Tests
{
    using System;
    using System.Collections.Generic;
    using Xunit;

    /// <summary>
    /// Tests for TypeExtensions.
    /// </summary>
    public class TypeExtensionsTests
    {
        /// <summary>
        /// Checks one path of the Type job per row.
        /// </summary>
        [Theory]
        [InlineData(typeof(string), typeof(object), true)]
        [InlineData(typeof(List<>), typeof(List<>), true)]
        [InlineData(typeof(List<>), typeof(IEnumerable<>), false)]
        [InlineData(typeof(Items), typeof(IEnumerable<>), true)]
        [InlineData(typeof(List<int>), typeof(List<>), true)]
        [InlineData(typeof(Items), typeof(List<>), true)]
        [InlineData(typeof(Items), typeof(Dictionary<,>), false)]
        public void TypeIsAssignableTo(Type type, Type otherType, bool expected)
        {
            Assert.Equal(expected, TypeExtensions.IsAssignableTo(type, otherType));
        }

        /// <summary>
        /// Checks the object job against the object's runtime type.
        /// </summary>
        [Fact]
        public void ObjectIsAssignableTo()
        {
            object items = new Items();
            Assert.True(items.IsAssignableTo<List<int>>());
            Assert.False(items.IsAssignableTo<string>());
        }

        /// <summary>
        /// A class whose base class is a construction of List&lt;&gt;.
        /// </summary>
        public class Items : List<int>
        {
        }
    }
}
