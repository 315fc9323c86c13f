// Stands in for the FIT SDK file FITMessageBroadcaster.mm.
