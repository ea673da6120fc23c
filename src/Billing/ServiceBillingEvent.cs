/*
 * Records one lifecycle change of a service instance at a point in time: the kind of event, the
 * order state before and after, and the tariff plan before and after. The state fields are
 * nullable and the plan fields default to empty strings, so an event can leave either pair unset.
 */
using System;
using System.Text.Json.Serialization;

namespace velrora.pro.api.Billing;

public class ServiceBillingEvent
{
    // Unique ID for the event (indexed in DB)
    public virtual string ID { get; set; }

    // FK to the ServiceInstance
    public virtual string ServiceInstanceID { get; set; }

    // Type of the event (Creation, Activation, Modification, Suspension, Deletion, Restoration)
    public virtual BillingEventType EventType { get; set; }

    // Status before change (if applicable)
    public OrderState? OldStatus { get; set; }

    // Status after change (if applicable)
    public OrderState? NewStatus { get; set; }

    // Tariff plan before change
    public string OldPlanLevel { get; set; } = string.Empty;

    // Tariff plan after change
    public string NewPlanLevel { get; set; } = string.Empty;

    // The exact point in time the event occurred
    public DateTime EventTimestamp { get; set; }
}
