// Stands in for the FIT SDK file DecoderFitListenerTests.swift.
