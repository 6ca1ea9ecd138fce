using System;

namespace Binding
{
    /// <summary>
    /// Marks the method that sets up each item of the named list:
    /// void X(GameObject item, object data, bool isNew).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ListInitializerAttribute : Attribute
    {
        public ListInitializerAttribute(string listName)
        {
            ListName = listName;
        }

        public string ListName { get; private set; }
    }
}
