using System;

namespace SELSAVIO
{
    /// <summary>
    /// The content id under which GKFrameManager.Show finds a content view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ContentIDAttribute : Attribute
    {
        public readonly string id;

        public ContentIDAttribute(string id)
        {
            this.id = id;
        }
    }

    /// <summary>
    /// The mediator that __RegisterMediator creates for a content view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RegisterAttribute : Attribute
    {
        public readonly Type mediatorType;

        public RegisterAttribute(Type mediatorType)
        {
            this.mediatorType = mediatorType;
        }
    }
}
