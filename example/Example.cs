/*
 * Prints the TypEngine assignability results for three pairs: a constructed list against an open
 * generic interface, a base type against a derived type, and a string instance against a generic
 * interface.
 */
#:project ../src/TypEngine.csproj

using System;
using System.Collections.Generic;
using TypEngine;

Console.WriteLine($"List<int> to IEnumerable<>: {TypeExtensions.IsAssignableTo(typeof(List<int>), typeof(IEnumerable<>))}");
Console.WriteLine($"object to string: {TypeExtensions.IsAssignableTo(typeof(object), typeof(string))}");
// This call uses the extension form on an object instance, not the Type-to-Type form used above.
Console.WriteLine($"\"text\" to IComparable<string>: {"text".IsAssignableTo<IComparable<string>>()}");
