namespace PelviMex.AddOn {
    public enum ActionItemStatus {
        None, NotYetSet, Ignored, Unignored, Pass, Warning, Fail, CriticalFail, Information, Offer, Enumerating
    }
}
