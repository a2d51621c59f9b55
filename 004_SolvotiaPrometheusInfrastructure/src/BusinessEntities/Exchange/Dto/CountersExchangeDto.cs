/*
 * Holds a counter's id and its GKH unified number. Reading from a data reader is inherited from
 * MapperEntity, which hands the reader to AutoMapper.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange.Dto {

    /// <summary>
    /// создано именно для маппинга!
    /// </summary>
    public class CountersExchangeDto : MapperEntity<CountersExchangeDto> {
        public long CounterId { get; set; }
        public string CounterGkhUnifiedNumber { get; set; }
    }
}
