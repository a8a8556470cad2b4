// Stand-in for AutoMapper's IgnoreMapAttribute, which AutoMapper dropped after version 10.
// It only marks a member; SaasApplicationModule's mapper configuration skips members that carry it.
using System;

namespace AutoMapper
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IgnoreMapAttribute : Attribute
    {
    }
}
