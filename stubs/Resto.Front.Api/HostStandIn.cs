// A stand-in for the host program: it keeps remaining amounts in memory and raises the host's
// notifications. The host program itself is not rebuilt.
namespace Resto.Front.Api
{
    using System;
    using System.Collections.Generic;
    using System.Reactive.Subjects;
    using Resto.Front.Api.Data.Assortment;
    using Resto.Front.Api.Data.Common;
    using Resto.Front.Api.Data.Screens;

    public class HostStandIn : IOperationService, INotificationService
    {
        private readonly Dictionary<IProduct, decimal> _remainingAmounts = new Dictionary<IProduct, decimal>();
        private readonly Subject<VoidValue> _productsRemainingAmountsChanged = new Subject<VoidValue>();
        private readonly Subject<IScreen> _screenChanged = new Subject<IScreen>();

        public IObservable<VoidValue> ProductsRemainingAmountsChanged => _productsRemainingAmountsChanged;

        public IObservable<IScreen> ScreenChanged => _screenChanged;

        public IReadOnlyDictionary<IProduct, decimal> GetProductsRemainingAmounts()
        {
            return new Dictionary<IProduct, decimal>(_remainingAmounts);
        }

        public void SetRemainingAmount(IProduct product, decimal amount)
        {
            _remainingAmounts[product] = amount;
            _productsRemainingAmountsChanged.OnNext(default(VoidValue));
        }

        public void ShowScreen(IScreen screen)
        {
            _screenChanged.OnNext(screen);
        }
    }

    public class Product : IProduct
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
    }
}
