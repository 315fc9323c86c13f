// Stands in for the FIT SDK file FitListenerTests.swift.
