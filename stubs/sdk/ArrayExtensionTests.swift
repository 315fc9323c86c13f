// Stands in for the FIT SDK file ArrayExtensionTests.swift.
