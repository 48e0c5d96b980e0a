namespace EscapeEngine
{
    using System;

    public class PurchaseHelper
    {
        /// <summary>
        /// The store's product id is the enum's name; the callback that matches its answer runs.
        /// </summary>
        public void MakePurchase(PurchaseIDType product, Action onSuccess, Action onError, Action onCancel)
        {
            Store.Purchase(product.ToString(), onSuccess, onError, onCancel);
        }
    }
}
