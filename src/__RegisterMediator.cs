using System;
using SELSAVIO.MVC;
using UnityEngine;

namespace SELSAVIO
{
    /// <summary>
    /// On Start, registers the mediator named by the content's [Register] and hands it the window's
    /// data; when the content goes, the mediator is removed.
    /// </summary>
    public class __RegisterMediator : MonoBehaviour
    {
        private GKContentMediator mediator;

        private void Start()
        {
            var content = GetComponent<GKContent>();
            var register = (RegisterAttribute)Attribute.GetCustomAttribute(content.GetType(), typeof(RegisterAttribute));
            mediator = (GKContentMediator)Activator.CreateInstance(register.mediatorType, content);
            Facade.Instance.RegisterMediator(mediator);
            mediator.Create(content.window.data);
        }

        private void OnDestroy()
        {
            if (mediator != null)
                Facade.Instance.RemoveMediator(mediator);
        }
    }
}
