/*
 * Declares an empty marker attribute for classes, structs and interfaces.
 */
using System;

namespace Bradadex.Common.Abstractions.Exceptions;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
public class ErrorCodeContainerAttribute : Attribute
{
}
