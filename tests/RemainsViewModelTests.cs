namespace LormeDor.Front.Plugin.StopListViewer.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LormeDor.Front.Plugin.StopListViewer.ProductRemains;
    using Resto.Front.Api;
    using Xunit;

    public class RemainsViewModelTests
    {
        private readonly HostStandIn _host = new HostStandIn();

        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test and points the
        /// static PluginContext at that test's fresh host; the view model must be built after it.
        /// </summary>
        public RemainsViewModelTests()
        {
            PluginContext.Operations = _host;
            PluginContext.Notifications = _host;
        }

        [Fact]
        public void SplitsProductsByAmountAndSortsEachListByName()
        {
            SetAmount("Tea", 3m);
            SetAmount("Soup", 0m);
            SetAmount("Coffee", 0.5m);
            SetAmount("Bread", 0m);
            // A negative amount is expected in neither list.
            SetAmount("Juice", -1m);

            var viewModel = new RemainsViewModel();

            Assert.Equal(new[] { "Bread", "Soup" }, viewModel.ZeroAmountRemains.Select(x => x.Name));
            Assert.Equal(new[] { "Coffee", "Tea" }, viewModel.AllmostEndedRemains.Select(x => x.Name));
            Assert.Equal(new[] { 0.5m, 3m }, viewModel.AllmostEndedRemains.Select(x => x.Amount));
        }

        [Fact]
        public void RereadsBothListsWhenTheHostChangesAnAmount()
        {
            Product tea = SetAmount("Tea", 3m);
            var viewModel = new RemainsViewModel();
            var changed = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changed.Add(e.PropertyName);

            _host.SetRemainingAmount(tea, 0m);

            Assert.Equal(new[] { "Tea" }, viewModel.ZeroAmountRemains.Select(x => x.Name));
            Assert.Empty(viewModel.AllmostEndedRemains);
            // Exactly one change per list is expected, zero-amount list first.
            Assert.Equal(new[] { nameof(RemainsViewModel.ZeroAmountRemains), nameof(RemainsViewModel.AllmostEndedRemains) }, changed);
        }

        private Product SetAmount(string name, decimal amount)
        {
            var product = new Product { Id = Guid.NewGuid(), Name = name };
            _host.SetRemainingAmount(product, amount);
            return product;
        }
    }
}
