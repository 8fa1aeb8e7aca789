// Stand-in for StrangeIoC's [Inject] (global namespace, as StrangeIoC has it): a field or property the injector fills, by type and optional name.
using System;

[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
public class InjectAttribute : Attribute
{
    public InjectAttribute() { }

    public InjectAttribute(object name)
    {
        this.name = name;
    }

    public object name { get; }
}
