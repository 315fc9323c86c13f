// Stands in for the FIT SDK file DecoderMesgBroadcasterTests.swift.
