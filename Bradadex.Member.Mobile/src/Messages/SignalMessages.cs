namespace Bradadex.Member.Mobile.Messages;

/// <summary>
/// Messages that carry no data: the type alone says what happened.
/// </summary>
public class PaymentBalanceUpdatedMessage;

public class PrimaryPharmacyUpdatedMessage;

public class InvalidSubscriptionKeyUsedMessage;

public class UnauthorizedApiResponseMessage;

public class TabLabelColorChangeMessage;

public class ZeroStateMessage;
