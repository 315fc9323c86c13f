// Stands in for the FIT SDK file MesgBroadcasterTests.swift.
