/*
 * Loads the host's product remaining amounts into two name-sorted lists for binding: amounts of
 * exactly zero and amounts above zero. The lists are rebuilt on construction and again on every
 * host notification that amounts changed. Each rebuild replaces the list objects and raises
 * PropertyChanged, so bound views refresh by rebinding rather than through collection change
 * events.
 */
namespace LormeDor.Front.Plugin.StopListViewer.ProductRemains
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Resto.Front.Api;
    using Resto.Front.Api.Data.Assortment;
    using Resto.Front.Api.Data.Common;

    /// <summary>
    /// One product and its remaining amount, copied from the key and value of the host's result.
    /// </summary>
    public class Remain
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public decimal Amount { get; set; }
    }

    public class RemainsViewModel : INotifyPropertyChanged
    {

        // Мы используем две коллекции из-за того что нет быстрого способа сгруппировать по условию
        private List<Remain> _zeroAmountRemains;
        private List<Remain> _allmostEndedRemains;

        public event PropertyChangedEventHandler PropertyChanged;

        public RemainsViewModel()
        {
            SetRemains();

            PluginContext.Notifications.ProductsRemainingAmountsChanged.Subscribe(OnProductRemainsChanged);
        }

        public List<Remain> ZeroAmountRemains
        {
            get { return _zeroAmountRemains; }

            set
            {
                _zeroAmountRemains = value;
                OnPropertyChanged(nameof(ZeroAmountRemains));
            }
        }

        public List<Remain> AllmostEndedRemains
        {
            get { return _allmostEndedRemains; }

            set
            {
                _allmostEndedRemains = value;
                OnPropertyChanged(nameof(AllmostEndedRemains));
            }
        }

        /// <summary>
        /// The VoidValue carries nothing, and any change triggers a full reload.
        /// </summary>
        public void OnProductRemainsChanged(VoidValue voidValue)
        {
            SetRemains();
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void SetRemains()
        {
            List<Remain> remains = PluginContext.Operations.GetProductsRemainingAmounts()
                .Select(x => new Remain
                {
                    Id = x.Key.Id,
                    Name = x.Key.Name,
                    Amount = x.Value
                })
                .ToList();

            // Amounts below zero pass neither filter and so appear in no list; for example,
            // amounts 0, 3 and -1 give one zero item and one above-zero item.
            ZeroAmountRemains = remains
                .Where(x => x.Amount == decimal.Zero)
                .OrderBy(x => x.Name)
                .ToList();

            AllmostEndedRemains = remains
                .Where(x => x.Amount > decimal.Zero)
                .OrderBy(x => x.Name)
                .ToList();
        }
    }
}
