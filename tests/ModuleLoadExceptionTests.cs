/*
 * Tests for ModuleLoadExceptionHandlerException, the error raised while the mixed module loads.
 * They check the exact ToString layout with its primary and nested sections, and check that the
 * nested exception survives GetObjectData followed by the serialization constructor.
 */
using System;
using System.Runtime.Serialization;
using CrtImplementationDetails;
using Xunit;

// The errors raised while the mixed module loads.
#pragma warning disable SYSLIB0050, SYSLIB0051
public class ModuleLoadExceptionTests
{
    /// <summary>
    /// Exposes the serialization constructor as public so the round-trip test can call it.
    /// </summary>
    class Deserialized : ModuleLoadExceptionHandlerException
    {
        public Deserialized(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    [Fact]
    public void TheMessageShowsThePrimaryAndTheNestedException()
    {
        var primary = new InvalidOperationException("primary");
        var nested = new ArgumentException("nested");
        var e = new ModuleLoadExceptionHandlerException("load failed", primary, nested);
        // The expected text begins with a newline, then the type name and message, then each
        // exception between start and end marker lines.
        Assert.Equal("\n" + e.GetType() + ": load failed\n--- Start of primary exception ---\n" + primary +
                     "\n--- End of primary exception ---\n\n--- Start of nested exception ---\n" + nested +
                     "\n--- End of nested exception ---\n", e.ToString());

        // With null exceptions, each section keeps its markers with an empty line between them.
        string withoutNested = new ModuleLoadExceptionHandlerException("load failed", null, null).ToString();
        Assert.Contains("--- Start of primary exception ---\n\n--- End of primary exception ---", withoutNested);
        Assert.Contains("--- Start of nested exception ---\n\n--- End of nested exception ---", withoutNested);
    }

    [Fact]
    public void TheNestedExceptionSurvivesSerialization()
    {
        // The primary exception is null here, so only the message and the nested exception are
        // checked after the round trip.
        var e = new ModuleLoadExceptionHandlerException("load failed", null, new ArgumentException("nested"));
        var info = new SerializationInfo(typeof(ModuleLoadExceptionHandlerException), new FormatterConverter());
        e.GetObjectData(info, new StreamingContext());
        var back = new Deserialized(info, new StreamingContext());
        Assert.Equal("load failed", back.Message);
        Assert.Equal("nested", back.NestedException.Message);
    }
}
